/*
 * Node for the recording option, whose only file item is the replay duration.
 */
namespace HomePatrol_Sentinel
{
    public class pf_RecordingOption : SntlDB_Node
    {
        public RecordingReplayDurationItme ReplayDuration;

        public pf_RecordingOption(SntlDB_Node parent)
            : base(parent)
        {
            ReplayDuration = new RecordingReplayDurationItme(this);

            CommandTag = "RecordingOption";
            FileItems = new ItemClass[] { ReplayDuration };
        }
    }
}
