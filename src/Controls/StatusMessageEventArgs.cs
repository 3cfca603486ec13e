/*
 * Carries one status text string from an event's sender to its handlers, readable through Message.
 */
using System;

namespace BridgeTest.Controls
{
	/// <summary>
	/// Summary description for StatusMessageEventArgs.
	/// </summary>
	public class StatusMessageEventArgs : EventArgs
	{
		private String message;

		public StatusMessageEventArgs(String message)
		{
			this.message = message;
		}

		public String Message { get { return message; } }
	}
}
