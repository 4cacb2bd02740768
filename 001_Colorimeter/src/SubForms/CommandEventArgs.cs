/*
 * Event arguments carrying one reading string, set at construction and exposed read-only through
 * ReadingValue.
 */
using System;
using System.Windows.Forms;
using Colorimeter.Components;
namespace Colorimeter.SubForms
{
	public class CommandEventArgs : EventArgs
	{
		private string _readingValue = null;
		public string ReadingValue
		{
			get { return _readingValue; }
		}
		public CommandEventArgs(string readingValue)
		{
			_readingValue = readingValue;
		}
	}
}
