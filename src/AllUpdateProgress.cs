/*
 * Progress report holding a stage and a message; the one-argument constructor leaves the message
 * null.
 */
namespace HomePatrol_Sentinel
{
	public class AllUpdateProgress
	{
		public AllUpdateStage Stage;
		public string Message; 

		public AllUpdateProgress(AllUpdateStage Stage, string Message)
		{
			this.Stage = Stage;
			this.Message = Message;
		}

		public AllUpdateProgress(AllUpdateStage Stage)
		{
			this.Stage = Stage;
			this.Message = null;
		}
	}
}
