using System;

namespace DALVILIN.Device
{
	/// <summary>
	/// This class holds the event args that is passed to the event handler.  This acts as
	/// the communication protocol between the device and the op.  This is the the metaphor
	/// for the value sent by the device.
	/// </summary>
	public class ValreNexEventArgs : EventArgs
	{
        /// <summary>
        /// This is the return value, ONLY if the command sent was a GetValue or Reading
        /// command.
        /// </summary>
        public readonly int Value;
        /// <summary>
        /// This is the default value, for the default case, or the command as adverted in
        /// the delegate calls.
        /// </summary>
        public readonly ValreNex.VALRENEXCOMMAND Command = ValreNex.VALRENEXCOMMAND.GetValue;
        /// <summary>
        /// constructor for the Value command.  This sends the value
        /// </summary>
        /// <param name="val">return value from the dalvilin device</param>
		public ValreNexEventArgs(int val)
		{
			// Command keeps its default, GetValue, so handlers can tell a reading from a
			// completion event.
			Value = val;
		}
        /// <summary>
        /// constructor for the command value for done reading,
        /// calibration fail, and calibration pass
        /// </summary>
        /// <param name="command">command as advertised in the ValreNex class</param>
		public ValreNexEventArgs(ValreNex.VALRENEXCOMMAND command)
		{
			// Value stays 0 for completion events and should only be read when Command is
			// GetValue.
			Command = command;
		}
	}
}
