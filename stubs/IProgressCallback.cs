// Stand-in for the progress interface of the host program's SDK, which no package registry serves:
// only the members that DummyProgress implements.
namespace ABB.Robotics.RobotStudio
{
    public interface IProgressCallback
    {
        void SetProgress(double progress);
        void SetState(string text);
        bool SupportsCancel { set; }
        bool SupportsProgress { set; }
        bool CancelRequested { get; }
    }
}
