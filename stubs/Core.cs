// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
#region Using declarations
using System;
#endregion

namespace NinjaTrader.Core
{
	public static class Globals
	{
		// NinjaTrader's user folder, where templates and workspaces are kept.
		public static readonly string UserDataDir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\NinjaTrader 8\";
	}
}

// Named only in using lines.
namespace NinjaTrader.Core.FloatingPoint
{
}

namespace NinjaTrader.Code
{
}

namespace NinjaTrader.NinjaScript.AddOns
{
}
