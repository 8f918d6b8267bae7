/*
 * Builds a control panel of buttons under the chart's Chart Trader and provides four routines that
 * submit entry orders. CreateWPFControls locates the Chart Trader grid, builds a nine-row grid of
 * ten buttons, and adds a logo and label to the chart's main menu. It inserts the grid through
 * InsertWPFControls if the tab is already selected, and otherwise relies on TabChangedHandler for
 * later tab switches. ButtonClick treats each button's caption and background brush as its state,
 * flipping strategy fields such as StopTrading, FullAuto, TradeLong and TradeShort.
 * DisposeWPFControls removes the handlers and menu items and then calls RemoveWPFControls, while
 * the Enter methods place one-tick limit entries or divert into a stop-and-reverse addition after
 * a losing trade.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;   
using System.Windows.Controls;
using System.Xml.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	public partial class SniperSlingshot : Strategy
	{       
		/// <summary>
		/// Every button shares this handler, which picks its action by comparing the current
		/// caption and, for several toggles, the current background brush. The brush tests compare
		/// references, so they only match when the background was assigned from the same Brushes
		/// property. A button whose caption matches no branch does nothing.
		/// </summary>
		protected void ButtonClick(object sender, RoutedEventArgs e)
        {
            Button myButton = sender as Button; // Cast 'sender' to a Button object and store it as 'myButton'
             
            if (myButton == null) // Check if the 'myButton' variable is null
            {
                // If 'myButton' is null, it means 'sender' is not a Button object. Handle this case.
				return;
            }

            // Master switch: an "OFF" caption means StopTrading is true, and a click flips the
            // caption, the colour and the flag together. The inner if/else is needed because the
            // caption changes inside the block.
            if (myButton.Content.ToString() == "OFF" || myButton.Content.ToString() == "ON")
            {
            	if (myButton.Content.ToString() == "OFF")
            	{
            		myButton.Background = Brushes.DarkOliveGreen;	
					myButton.Content = "ON";
					StopTrading = false;
            	}
            	else 
            	{
					myButton.Background = Brushes.Brown;
					myButton.Content = "OFF";
					StopTrading = true;
				}
            }     
            
        
            // Flattens the current position with an exit of the matching side. When the strategy
            // is flat, neither branch runs and the click does nothing.
            if (myButton.Content.ToString() == "Close")
            {    	
				if (Position.MarketPosition == MarketPosition.Long)    
				{
					ExitLong();
				}	
				else if (Position.MarketPosition == MarketPosition.Short)
				{
					ExitShort();
				}		
            }         
            
            // Cycles the mode Auto (0) → Auto (A) (1) → Auto (B) (2) → Auto (C) (3) → Manual (4) →
            // Auto (0). The else-if chain matters: each branch rewrites the caption, and plain ifs
            // would let one click run through the whole cycle. Every step disarms the Long and
            // Short buttons (indices 3 and 4) and clears TradeLong and TradeShort, so no direction
            // stays armed across a mode change.
            if (myButton.Content.ToString() == "Auto") 
            {
            	myButton.Content = "Auto (A)";
				FullAuto = 1;
				buttonsArray[3].Background = Brushes.Silver;
				buttonsArray[4].Background = Brushes.Silver;
   				buttonsArray[3].Foreground = Brushes.Black;
				buttonsArray[4].Foreground = Brushes.Black;
				TradeLong = false;
				TradeShort = false;
            }    
            else if (myButton.Content.ToString() == "Auto (A)") 
            {
            	myButton.Content = "Auto (B)";
				FullAuto = 2;
				buttonsArray[3].Background = Brushes.Silver;
				buttonsArray[4].Background = Brushes.Silver;
   				buttonsArray[3].Foreground = Brushes.Black;
				buttonsArray[4].Foreground = Brushes.Black;
				TradeLong = false;
				TradeShort = false;
            }
            else if (myButton.Content.ToString() == "Auto (B)") 
            {
            	myButton.Content = "Auto (C)";
				FullAuto = 3;
				buttonsArray[3].Background = Brushes.Silver;
				buttonsArray[4].Background = Brushes.Silver;
   				buttonsArray[3].Foreground = Brushes.Black;
				buttonsArray[4].Foreground = Brushes.Black;
				TradeLong = false;
				TradeShort = false;
            }  
            else if (myButton.Content.ToString() == "Auto (C)") 
            {
            	myButton.Content = "Manual";
				FullAuto = 4; //Manual
				buttonsArray[3].Background = Brushes.Silver;
				buttonsArray[4].Background = Brushes.Silver;
   				buttonsArray[3].Foreground = Brushes.Black;
				buttonsArray[4].Foreground = Brushes.Black;
				TradeLong = false;
				TradeShort = false;
            }  
            else if (myButton.Content.ToString() == "Manual") 
            {
            	myButton.Content = "Auto";
				FullAuto = 0; //Auto
				buttonsArray[3].Background = Brushes.Silver;
				buttonsArray[4].Background = Brushes.Silver;
   				buttonsArray[3].Foreground = Brushes.Black;
				buttonsArray[4].Foreground = Brushes.Black;
				TradeLong = false;
				TradeShort = false;
            }
            
            // The caption shows the current filter state, and button 6 is IndianRed while the
            // filter is on. Turning the filter off sets the button to Silver.
            if (myButton.Content.ToString() == "News ON") 
            {
            	myButton.Content = "News OFF";
            	NewsFilterEnabled = false; 
				buttonsArray[6].Background = Brushes.Silver;
            }
            else if (myButton.Content.ToString() == "News OFF") 
            {
            	buttonsArray[6].Background = Brushes.IndianRed;
            	myButton.Content = "News ON";
            	NewsFilterEnabled = true;
            }  
            
            // DarkOliveGreen marks Long as armed. Index 3 is this same button under the layout in
            // CreateWPFControls, so its text turns white when armed and black when disarmed.
            if (myButton.Content.ToString() == "Long") 
            {
              if (myButton.Background == Brushes.DarkOliveGreen)  
              { 
              	TradeLong = false;
              	myButton.Background = Brushes.Silver;
   				buttonsArray[3].Foreground = Brushes.Black;
   			   }
              else {
              
               TradeLong = true;
              	myButton.Background = Brushes.DarkOliveGreen;  
              	buttonsArray[3].Foreground = Brushes.White;
              }
            }

            // Mirror of the Long toggle for button 4, with Brown as the armed colour.
            if (myButton.Content.ToString() == "Short") 
            {
              if (myButton.Background == Brushes.Brown)  
              { 
              	TradeShort = false;
              	myButton.Background = Brushes.Silver;
   				buttonsArray[4].Foreground = Brushes.Black;
   			  }
              else {
              
               TradeShort = true;
              	myButton.Background = Brushes.Brown;  
              	buttonsArray[4].Foreground = Brushes.White;
              }
            }
            
            // Only sets Breakeventriggered. Nothing in this handler clears it, so a second click
            // has no further effect here.
            if (myButton.Content.ToString() == "Breakeven") 
            {
            	Breakeventriggered = true;
            }  
            // Three-state cycle: Silver (off) → RoyalBlue (one trade per leg, current max 1) →
            // DarkMagenta (up to ExplosionMaxTradesperLeg, more than one allowed) → Silver. Going
            // back to off changes only ExplosionEntryEnabled, so the per-leg values from the
            // previous state remain set.
            if (myButton.Content.ToString() == "Explosion entry") 
            {
              if (myButton.Background == Brushes.Silver)  
              { 
              	myButton.Background = Brushes.RoyalBlue; 
              	ExplosionMaxTradesperLegCurrent = 1;
              	ExplosionEntryEnabled = true;
              	ExplosionOnlyOnePerLeg = true;
              } else if (myButton.Background == Brushes.RoyalBlue)
              {
              	myButton.Background = Brushes.DarkMagenta; 
              	ExplosionMaxTradesperLegCurrent = ExplosionMaxTradesperLeg;
              	ExplosionEntryEnabled = true;
              	ExplosionOnlyOnePerLeg = false;
              } else if (myButton.Background == Brushes.DarkMagenta)
              {
              	myButton.Background = Brushes.Silver; 
              	ExplosionEntryEnabled = false;

              } 
            }   
            
            // Cycles the trail mode: Silver "Auto Trail" (type 0) → green "Auto Trail" (type 1) →
            // green "Swing Trail" (type 2) → Silver "Auto Trail" (type 0). The else-if keeps the
            // caption written by the second branch from matching the third branch on the same
            // click.
            if (myButton.Content.ToString() == "Auto Trail" && myButton.Background != Brushes.DarkSeaGreen) //allow 2 trail types and off. 
            {
            	AutoTrailType = 1;
            	myButton.Content = "Auto Trail";
            	myButton.Background = Brushes.DarkSeaGreen;  
            }  
            else if (myButton.Content.ToString() == "Auto Trail" && myButton.Background == Brushes.DarkSeaGreen) //allow 2 trail types and off. 
            {
            	AutoTrailType = 2;
            	myButton.Content = "Swing Trail";            	
            }  
            else if (myButton.Content.ToString() == "Swing Trail" && myButton.Background == Brushes.DarkSeaGreen) 
            {
            	AutoTrailType = 0;
            	myButton.Content = "Auto Trail";
            	myButton.Background = Brushes.Silver;              	
            } 
            
            // SteelBlue means the runner is off and SeaGreen means it is on. Any other background
            // is treated as on, so the click switches the runner off.
            if (myButton.Content.ToString() == "Runner") 
            {
              if (myButton.Background == Brushes.SteelBlue)  
              { 
                RunnerTradeEnabled = true; 
              	myButton.Background = Brushes.SeaGreen;
   				buttonsArray[9].Foreground = Brushes.Black;   				
              }
              else {
                RunnerTradeEnabled = false;
                myButton.Background = Brushes.SteelBlue;
                buttonsArray[9].Foreground = Brushes.Black;
              }
            }  
        }
     		
		/// <summary>
		/// Returns early, with buttonsArray still unset, when the chart control's window is not a
		/// Chart. That is why DisposeWPFControls checks buttonsArray for null.
		/// </summary>
		protected void CreateWPFControls()
		{			
			chartWindow = Window.GetWindow(ChartControl.Parent) as Chart;			
			if (chartWindow == null)
				return;
			
			// The Chart Trader control's content grid receives the new row, and its first child is
			// its existing button grid.
			chartTraderGrid 		= (chartWindow.FindFirst("ChartWindowChartTraderControl") as ChartTrader).Content as Grid;
			chartTraderButtonsGrid	= chartTraderGrid.Children[0] as Grid;
		
			// The panel spans three columns and nine rows of the Chart Trader grid.
			lowerButtonsGrid 	= new Grid();
			Grid.SetColumnSpan(lowerButtonsGrid, 3);
			Grid.SetRowSpan(lowerButtonsGrid, 9);
		
			// additional row to add below the existing
			addedRowBelowBidAsk = new System.Windows.Controls.RowDefinition() { Height = new GridLength(400) };
			
		    // set button grid sizes and colors
			lowerButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
			// The middle column is a gutter sized from the application's MarginBase resource.
			// Buttons sit only in columns 0 and 2, or span all three.
			lowerButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength((double)System.Windows.Application.Current.FindResource("MarginBase")) });
			lowerButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition());
			// Nine equal rows share the 400-pixel row added below the bid/ask, about 44 pixels
			// each, which leaves room for the 37-pixel buttons. Only rows 0 to 5 receive buttons.
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
			lowerButtonsGrid.RowDefinitions.Add(new RowDefinition());
		
			// put the buttons in.
			Style buttonStyle = System.Windows.Application.Current.FindResource("BasicEntryButton") as Style;
			
			// Fifteen buttons are created, but only the first ten get captions, handlers,
			// positions and a place in the grid. Buttons 10 to 14 keep their "MyButton11" to
			// "MyButton15" captions and are touched again only by the unsubscribe in
			// DisposeWPFControls.
			buttonsArray = new System.Windows.Controls.Button[15];
			
			for (int i = 0; i < 15; i++)
			{
				buttonsArray[i] = new System.Windows.Controls.Button
				{
					Content 	= string.Format("MyButton{0}", i + 1),
					Height 		= 37,
					Margin 		= new Thickness(0, 0, 0, 0),
			    	Padding 	= new Thickness(0, 0, 0, 0),
			    	Style		= buttonStyle,
			    	Background	= System.Windows.Media.Brushes.DimGray,
			    	BorderBrush	= System.Windows.Media.Brushes.DimGray,			    	
				};
					
			}
			
			// These captions are the state keys that ButtonClick compares. Renaming one here means
			// changing the matching string tests as well.
			buttonsArray[0].Content = "OFF";
			buttonsArray[1].Content = "Close";
			buttonsArray[2].Content = "Auto";
			buttonsArray[3].Content = "Long";
			buttonsArray[4].Content = "Short";
			buttonsArray[5].Content = "Explosion entry";
			// The news button's caption, and its colour set further down, start from
			// NewsFilterEnabled so the button shows the current setting.
			if (NewsFilterEnabled) {
			buttonsArray[6].Content = "News ON";
			} else {
			buttonsArray[6].Content = "News OFF";
			}
			buttonsArray[7].Content = "Breakeven";
			buttonsArray[8].Content = "Auto Trail";
			buttonsArray[9].Content = "Runner"; 
			
			// add OnClick functionality  
			buttonsArray[0].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[1].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[2].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[3].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[4].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[5].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[6].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[7].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[8].Click += new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[9].Click += new System.Windows.RoutedEventHandler(ButtonClick);
	      
			// Set Columns
			Grid.SetColumn(buttonsArray[0], 0);	
			// Layout, row by row: ON/OFF and Close in row 0, Auto in row 1, Long and Short in row
			// 2, Explosion and News in row 3, Breakeven and Trail in row 4, Runner in row 5.
			Grid.SetColumn(buttonsArray[1], 2);	
			Grid.SetColumn(buttonsArray[2], 0);
			Grid.SetColumn(buttonsArray[3], 0);	
			Grid.SetColumn(buttonsArray[4], 2);	
			Grid.SetColumn(buttonsArray[5], 0);	
			Grid.SetColumn(buttonsArray[6], 2);	
			Grid.SetColumn(buttonsArray[7], 0);		
			Grid.SetColumn(buttonsArray[8], 2);		
			Grid.SetColumn(buttonsArray[9], 0);							
			
			// Set Rows
			Grid.SetRow(buttonsArray[0], 0);	
			Grid.SetRow(buttonsArray[1], 0);	
			Grid.SetRow(buttonsArray[2], 1);	
			Grid.SetRow(buttonsArray[3], 2);	
			Grid.SetRow(buttonsArray[4], 2);	
			Grid.SetRow(buttonsArray[5], 3);
			Grid.SetRow(buttonsArray[6], 3);	
			Grid.SetRow(buttonsArray[7], 4);	
			Grid.SetRow(buttonsArray[8], 4);
			Grid.SetRow(buttonsArray[9], 5);			
			
			// Set Colors 
			buttonsArray[0].Background 	= System.Windows.Media.Brushes.Brown; 
			// Starting colours are the states that ButtonClick tests for: Brown for OFF, Silver
			// for the Long, Short, Explosion and Trail toggles, and SteelBlue for Runner switched
			// off.
			buttonsArray[1].Background 	= System.Windows.Media.Brushes.DarkGoldenrod;		
			buttonsArray[2].Background 	= System.Windows.Media.Brushes.WhiteSmoke;
			buttonsArray[3].Background 	= System.Windows.Media.Brushes.Silver;
			buttonsArray[4].Background 	= System.Windows.Media.Brushes.Silver;
			buttonsArray[5].Background 	= System.Windows.Media.Brushes.Silver;
			if (NewsFilterEnabled) {
             buttonsArray[6].Background 	= System.Windows.Media.Brushes.IndianRed;
			} else {
			buttonsArray[6].Background 	= System.Windows.Media.Brushes.Silver;
			}
			buttonsArray[7].Background 	= System.Windows.Media.Brushes.Silver;
			buttonsArray[8].Background 	= System.Windows.Media.Brushes.Silver;
			buttonsArray[9].Background 	= System.Windows.Media.Brushes.SteelBlue;
			
			
			buttonsArray[2].Foreground 	= System.Windows.Media.Brushes.Black;
			buttonsArray[3].Foreground 	= System.Windows.Media.Brushes.Black;
			buttonsArray[4].Foreground 	= System.Windows.Media.Brushes.Black;
			buttonsArray[5].Foreground 	= System.Windows.Media.Brushes.Black;
			buttonsArray[6].Foreground 	= System.Windows.Media.Brushes.Black;
			buttonsArray[7].Foreground 	= System.Windows.Media.Brushes.Black;
			buttonsArray[8].Foreground 	= System.Windows.Media.Brushes.Black;
			buttonsArray[9].Foreground 	= System.Windows.Media.Brushes.Black;
			
			// Set wide width
			buttonsArray[2].HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
			// The Auto and Runner buttons stretch across all three columns, so each fills its row
			// alone.
			Grid.SetColumnSpan(buttonsArray[2], 3);
			buttonsArray[9].HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
			Grid.SetColumnSpan(buttonsArray[9], 3);
			
			// Turn off triggers
			 TradeLong = false;
			 // Clearing both direction flags keeps them consistent with the Silver, disarmed Long
			 // and Short buttons.
			 TradeShort = false;
			 
			// Add buttons to the end of the grid
			for (int i = 0; i < 10; i++)
			{
				// Only the ten configured buttons go into the panel.
				lowerButtonsGrid.Children.Add(buttonsArray[i]);
			}	
			
			// put my custom logo in 
			myLogoButton 							= new Button();
			myLogoButton.Name 						= "MyLogoButton";
			myLogoButton.Content 					= "";
			myLogoButton.Foreground 				= System.Windows.Media.Brushes.White;
			myLogoButton.Background 				= System.Windows.Media.Brushes.Green;
			
			// The logo is an image brush loaded from the user data folder and scaled uniformly
			// inside the 44-pixel-wide button. It replaces the Green background assigned just
			// above.
			string imagePath 										= NinjaTrader.Core.Globals.UserDataDir + @"templates\SniperSlingshot\SniperSlingshotLogo.png";
            System.Windows.Media.ImageBrush iconBrush 				= new ImageBrush();	
			iconBrush.ImageSource 									= new System.Windows.Media.Imaging.BitmapImage(new Uri(imagePath, UriKind.Absolute));
			iconBrush.Opacity 										= 1;
			iconBrush.Stretch 										= Stretch.Uniform;
			myLogoButton.Background 								= iconBrush;
			myLabel													= new Label();
			myLabel.Content 										= "Sniper  AutoTrader™";
	        myLabel.Foreground 			   							= Brushes.Sienna;

			myLogoButton.Width										= 44;

			// Both items go into the chart window's main menu, and DisposeWPFControls removes them
			// again.
			chartWindow.MainMenu.Add(myLogoButton);
			chartWindow.MainMenu.Add(myLabel);
			
			// The panel is inserted now only when the strategy's tab is selected. Otherwise the
			// SelectionChanged subscription below handles a later selection.
			if (TabSelected()) {
				InsertWPFControls(); // where the magic happens
				
			}
		
		chartWindow.MainTabControl.SelectionChanged += TabChangedHandler;		
		}
		
		/// <summary>
		/// Tears down in order: the tab subscription, the button click handlers, the menu label and
		/// logo, and finally the panel itself through RemoveWPFControls.
		/// </summary>
		public void DisposeWPFControls() { // remove buttons cleanly
		
			if (chartWindow != null)
				chartWindow.MainTabControl.SelectionChanged -= TabChangedHandler;
		
			if (buttonsArray != null)
			{
				// A newly built delegate removes the original because delegates compare equal by
				// target and method.
				buttonsArray[0].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
				buttonsArray[1].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
				buttonsArray[2].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
				buttonsArray[3].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
				buttonsArray[4].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
				buttonsArray[5].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[6].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[7].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[8].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[9].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			// Buttons 10 to 14 were never subscribed, and removing a handler that is not attached
			// has no effect.
			buttonsArray[10].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[11].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[12].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[13].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
			buttonsArray[14].Click -= new System.Windows.RoutedEventHandler(ButtonClick);
		}
			
			
			if (myLabel != null)
			{
				chartWindow.MainMenu.Remove(myLabel);
				myLabel = null;
			}
			
			if (myLogoButton != null)
			{
				chartWindow.MainMenu.Remove(myLogoButton);
				myLogoButton = null;
			}
			
			// Runs even when the handlers and menu items were never created.
			RemoveWPFControls();
		}
		
		/// <summary>
		/// The panelActive guard stops the row and grid from being added twice when this is called
		/// again, for example on repeated tab selection. The new row is appended last, so if the
		/// grid had 8 rows, Count becomes 9 and the panel goes into row 8.
		/// </summary>
		public void InsertWPFControls() // where to insert buttons
		{ 					
			if (panelActive)
				return;
	
			chartTraderGrid.RowDefinitions.Add(addedRowBelowBidAsk);
			Grid.SetRow(lowerButtonsGrid, chartTraderGrid.RowDefinitions.Count - 1);	
			chartTraderGrid.Children.Add(lowerButtonsGrid);				
			
	    // From here on, further calls return immediately until panelActive is cleared elsewhere.
	    panelActive = true;
		}
		
	/// <summary>
	/// First resets the reversal price floor and FirstTargetHit. The FirstTargetHit == false test
	/// below is therefore always true at that point, so after a losing or break-even last trade,
	/// only the attempt counter decides whether the call becomes a stop-and-reverse addition
	/// instead of a fresh entry.
	/// </summary>
	private void EnterLongSniper()
		{
			laststopprice = 0; //when buying must have a lower price :: legacy of reversal
            FirstTargetHit = false;
			if (StopandReverseEnabled && StopAndReverseWaitForNextValidTrade && lastTrade != null && lastTrade.ProfitCurrency <= 0)
    				{ //previous trade was not profitable, so add a position instead of a new entry
    					if (FirstTargetHit == false || Entry1Qty == 0)
							{
								// Example with a maximum of 2: the first two qualifying calls each
								// add and return, and the third falls through to a fresh entry.
								// The counter goes back to 0 only when Entry1Qty is non-zero.
								if (StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
						        {   
           							StopandReverseAdditionAttempts += 1;
           							StopAndReverseLongAddition(); // Just do long trade as a additional position
						      		return;
						        }
							}
					}
			
			//reset the stop and reverse addtion counter on new entry           
				StopandReverseDynamicAttempts = 0;
				// A fresh entry also clears the dynamic-attempt and profit-target-reduction
				// counters.
				StopandReverseProfitTargetReductions = 0;
				
				if (Entry1Qty != 0){ 
				    // The stop and target are tick offsets attached to the "LE1" signal. They are
				    // set before the order is submitted so they apply when this entry fills.
				    SetStopLoss("LE1",CalculationMode.Ticks,Entry1StopLoss, false);
				    SetProfitTarget("LE1",CalculationMode.Ticks, Entry1ProfitTarget);
					StopandReverseAdditionAttempts = 0;
					// The limit is one tick above the last close: for example, a close of 4500.00
					// with a 0.25 tick gives 4500.25, a buy limit above the close.
					EnterLongLimit(Entry1Qty, Close[0] + 1 * TickSize, "LE1");
				}
				// The runner entry "LE3" has its own stop and target and does not depend on
				// Entry1Qty, so with Entry1Qty at 0 only the runner is entered.
				if (RunnerTradeEnabled == true) {			
					SetStopLoss("LE3",CalculationMode.Ticks,Entry3StopLoss, false);
				    SetProfitTarget("LE3",CalculationMode.Ticks, Entry3ProfitTarget);
					EnterLongLimit(RunnerTradeQty, Close[0] + 1 * TickSize, "LE3");
				}
		}
		
		
	/// <summary>
	/// Mirror of EnterLongSniper for shorts. The price floor becomes a very high value, limits go
	/// one tick below the close, and the signals are "SE1" and "SE3".
	/// </summary>
	private void EnterShortSniper()
		{
		
			laststopprice = 1000000000; //when selling must have a higher price :: legacy of reversal
            FirstTargetHit = false;
            if (StopandReverseEnabled && StopAndReverseWaitForNextValidTrade && lastTrade != null && lastTrade.ProfitCurrency <= 0)
    				{ //previous trade was not profitable, so add a position instead of a new entry
    					if (FirstTargetHit == false || Entry1Qty == 0)
							{
								if (StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
						        {   
           							StopandReverseAdditionAttempts += 1;
           							StopAndReverseShortAddition(); // Just do short trade as a additional position
						      		return;
						        }
							}
					}
					
			//reset the stop and reverse addtion counter on new entry           
				StopandReverseDynamicAttempts = 0;
				StopandReverseProfitTargetReductions = 0;	
				
				if (Entry1Qty != 0){ 
				    SetStopLoss("SE1",CalculationMode.Ticks,Entry1StopLoss, false);
				    SetProfitTarget("SE1",CalculationMode.Ticks, Entry1ProfitTarget);
					StopandReverseAdditionAttempts = 0;
					EnterShortLimit(Entry1Qty, Close[0] - 1 * TickSize, "SE1");
				}
				
				if (RunnerTradeEnabled == true) {	

					SetStopLoss("SE3",CalculationMode.Ticks,Entry3StopLoss, false);
				    SetProfitTarget("SE3",CalculationMode.Ticks, Entry3ProfitTarget);
					EnterShortLimit(RunnerTradeQty, Close[0] - 1 * TickSize, "SE3");
				}			
		}
		
		
	/// <summary>
	/// Same flow as EnterLongSniper but uses the Entry1b quantity, stop and target. It shares the
	/// "LE1" and "LE3" signal names, so whichever variant ran last sets the bracket values for
	/// those names.
	/// </summary>
	private void EnterLongSniperb()
		{
			laststopprice = 0; //when buying must have a lower price :: legacy of reversal
            FirstTargetHit = false;
			if (StopandReverseEnabled && StopAndReverseWaitForNextValidTrade && lastTrade != null && lastTrade.ProfitCurrency <= 0)
    				{ //previous trade was not profitable, so add a position instead of a new entry
    					if (FirstTargetHit == false || Entry1bQty == 0)
							{
								if (StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
						        {   
           							StopandReverseAdditionAttempts += 1;
           							StopAndReverseLongAddition(); // Just do long trade as a additional position
						      		return;
						        }
							}
					}
			
			//reset the stop and reverse addtion counter on new entry           
				StopandReverseDynamicAttempts = 0;
				StopandReverseProfitTargetReductions = 0;
				
				if (Entry1bQty != 0){ 
				    SetStopLoss("LE1",CalculationMode.Ticks,Entry1bStopLoss, false);
				    SetProfitTarget("LE1",CalculationMode.Ticks, Entry1bProfitTarget);
					StopandReverseAdditionAttempts = 0;
					EnterLongLimit(Entry1bQty, Close[0] + 1 * TickSize, "LE1");
				}
								if (RunnerTradeEnabled == true) {	
								
				    SetStopLoss("LE3",CalculationMode.Ticks,Entry3StopLoss, false);
				    SetProfitTarget("LE3",CalculationMode.Ticks, Entry3ProfitTarget);
					EnterLongLimit(RunnerTradeQty, Close[0] + 1 * TickSize, "LE3");
				}
		}
		
		
	/// <summary>
	/// Short mirror of EnterLongSniperb, using the Entry1b settings with the "SE1" and "SE3"
	/// signals and limits one tick below the close.
	/// </summary>
	private void EnterShortSniperb()
		{
		
			laststopprice = 1000000000; //when selling must have a higher price :: legacy of reversal
            FirstTargetHit = false;
            if (StopandReverseEnabled && StopAndReverseWaitForNextValidTrade && lastTrade != null && lastTrade.ProfitCurrency <= 0)
    				{ //previous trade was not profitable, so add a position instead of a new entry
    					if (FirstTargetHit == false || Entry1bQty == 0)
							{
								if (StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
						        {   
           							StopandReverseAdditionAttempts += 1;
           							StopAndReverseShortAddition(); // Just do short trade as a additional position
						      		return;
						        }
							}
					}
					
			//reset the stop and reverse addtion counter on new entry           
				StopandReverseDynamicAttempts = 0;
				StopandReverseProfitTargetReductions = 0;	
				
				if (Entry1bQty != 0){ 
				    SetStopLoss("SE1",CalculationMode.Ticks,Entry1bStopLoss, false);
				    SetProfitTarget("SE1",CalculationMode.Ticks, Entry1bProfitTarget);
					StopandReverseAdditionAttempts = 0;
					EnterShortLimit(Entry1bQty, Close[0] - 1 * TickSize, "SE1");
				}
				if (RunnerTradeEnabled == true) {	

				    SetStopLoss("SE3",CalculationMode.Ticks,Entry3StopLoss, false);
				    SetProfitTarget("SE3",CalculationMode.Ticks, Entry3ProfitTarget);
					EnterShortLimit(RunnerTradeQty, Close[0] - 1 * TickSize, "SE3");
				}

		}
	}
}
