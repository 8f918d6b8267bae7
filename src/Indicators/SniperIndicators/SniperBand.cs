/*
 * Declares CDMAtype2, an enum with no members, and the indicator SniperBand. SniperBand's code
 * consists of a constructor that registers a vendor license and nine settings for a fast and a
 * slow moving average and a cross look-back. The factory of the same name in Indicator.cs sets all
 * nine properties on each new instance it builds.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using NinjaTrader.Data;
#endregion

/// <summary>
/// Declared in the global namespace, which is why Indicator.cs names it global::CDMAtype2. With no
/// members, 0 is its only default value.
/// </summary>
public enum CDMAtype2 { }

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperBand : Indicator
	{
		/// <summary>
		/// The license call runs in the constructor, so it runs for every instance, including each
		/// template the SniperBand factory in Indicator.cs creates.
		/// </summary>
		public SniperBand()
		{
			VendorLicense("ExampleVendorLLC", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name="Fast MA Type", Order=1, GroupName="Parameters")]
		public CDMAtype2 Ma0Type
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Fast Price Type", Order=2, GroupName="Parameters")]
		public PriceType FastPriceType
		{ get; set; }

		/// <summary>
		/// The 1 to int.MaxValue Range is an attribute, so a direct assignment such as the
		/// factory's is not rejected by it.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Fast MA Period", Order=3, GroupName="Parameters")]
		public int FastMAPeriod
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Slow MA Type", Order=4, GroupName="Parameters")]
		public CDMAtype2 Ma1Type
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Slow Price Type", Order=5, GroupName="Parameters")]
		public PriceType SlowPriceType
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Slow MA Period", Order=6, GroupName="Parameters")]
		public int SlowMAPeriod
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Cross Look Back", Order=7, GroupName="Parameters")]
		public int CrossLookBack
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Show Cross Above", Order=8, GroupName="Parameters")]
		public bool ShowCrossAbove
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Show Cross Below", Order=9, GroupName="Parameters")]
		public bool ShowCrossBelow
		{ get; set; }
		#endregion
	}
}
