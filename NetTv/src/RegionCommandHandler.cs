/*
 * Tracks which of three side panels around the player are open (left, right and bottom) as one of
 * eight states. It turns a click on one of six picture boxes into the next state. The three plain
 * buttons open their side and the three Expanded buttons close it. Each matched click returns the
 * bitmap name for the new state and the region RegionGenerator gives for it. Buttons are matched
 * by reference, so the caller must pass the same PictureBox objects it gave the constructor.
 */
using System.Windows.Forms;
using System.Drawing;
namespace NetTv
{
	class RegionCommandHandler
	{
		/// <summary>
		/// Each value names the set of open sides; All means left, right and bottom together.
		/// </summary>
		public enum PlayerStates { psNoneExpanded, psRightExpanded,psBottomExpanded, psLeftExpanded,psLeftBottomExpanded,psBottomRightExpanded,psLeftRightExpanded,psAllExpanded};

		/// <summary>
		/// Starts as psNoneExpanded and changes only in the three-argument LoadSkin.
		/// </summary>
		PlayerStates ps;
		PictureBox btnLeft;
		PictureBox btnRight;
		PictureBox btnBottom;
		PictureBox btnLeftExpanded;
		PictureBox btnRightExpanded;
		PictureBox btnBottomExpanded;

		public PlayerStates PlayerState
		{
			get
			{
				return ps;
			}
		}


		/// <summary>
		/// Each argument is cast to PictureBox, so any other kind of object throws
		/// InvalidCastException here.
		/// </summary>
		public RegionCommandHandler(object objbtnLeft,object objbtnRight, object objbtnBottom,object objbtnLeftExpanded,object objbtnRightExpanded, object objbtnBottomExpanded)
		{
			ps = PlayerStates.psNoneExpanded;
			btnLeft = ((PictureBox) objbtnLeft);
			btnRight = ((PictureBox) objbtnRight);
			btnBottom = ((PictureBox) objbtnBottom);
			btnLeftExpanded = ((PictureBox) objbtnLeftExpanded);
			btnRightExpanded = ((PictureBox) objbtnRightExpanded);
			btnBottomExpanded = ((PictureBox) objbtnBottomExpanded);
		}

		public void LoadSkin(out Region ViewRegion)
		{
			RegionGenerator rg = new RegionGenerator();
			// Gives the region of the all-closed layout without reading or changing ps.
			ViewRegion = rg.RegionNone;
		}

		public void LoadSkin(object objbtn, out Region ViewRegion, out string strImage)
		{
			RegionGenerator rg = new RegionGenerator();
			// A click from any control that isn't a PictureBox throws on this cast.
			PictureBox clickButton = (PictureBox) objbtn;

			// These defaults are what the caller gets when the click matches no branch: a null
			// region, an empty image name and an unchanged state.
			ViewRegion = null;
			strImage = "";

			// Left opens the left side; for example, from psBottomExpanded a left click gives
			// psLeftBottomExpanded, Player-Left-Bottom.bmp and RegionLeftBottom. A left click when
			// left is already open matches none of these branches and leaves the defaults.
			if(clickButton == btnLeft)
			{
				if (ps == PlayerStates.psNoneExpanded)
				{
					ps = PlayerStates.psLeftExpanded;
					
					strImage = "NetTv.Resources.Player-Left.bmp";
					ViewRegion = rg.RegionLeft;
				}
				else if (ps == PlayerStates.psBottomExpanded)
				{
					ps = PlayerStates.psLeftBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Bottom.bmp";
					ViewRegion = rg.RegionLeftBottom;
				}
				else if (ps == PlayerStates.psRightExpanded)
				{
					ps = PlayerStates.psLeftRightExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Right.bmp";
					ViewRegion = rg.RegionLeftRight;
				}
				else if (ps == PlayerStates.psBottomRightExpanded)
				{
					ps = PlayerStates.psAllExpanded;
					
					strImage = "NetTv.Resources.Player-All.bmp";
					ViewRegion = rg.RegionAll;
				}
			}
			else if(clickButton == btnBottom)
			{
				// Unlike left, bottom also lists every state that already has the bottom open;
				// those branches keep the state and return its current bitmap and region again.
				if (ps == PlayerStates.psNoneExpanded)
				{
					ps = PlayerStates.psBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom.bmp";
					ViewRegion = rg.RegionBottom;
				}
				else if (ps == PlayerStates.psLeftExpanded)
				{
					ps = PlayerStates.psLeftBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Bottom.bmp";
					ViewRegion = rg.RegionLeftBottom;
				}
				else if (ps == PlayerStates.psRightExpanded)
				{
					ps = PlayerStates.psBottomRightExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom-Right.bmp";
					ViewRegion = rg.RegionBottomRight;
				}
				else if (ps == PlayerStates.psLeftRightExpanded)
				{
					ps = PlayerStates.psAllExpanded;
					
					strImage = "NetTv.Resources.Player-All.bmp";
					ViewRegion = rg.RegionAll;
				}
				else if (ps == PlayerStates.psAllExpanded)
				{
					ps = PlayerStates.psAllExpanded;

					strImage = "NetTv.Resources.Player-All.bmp";
					ViewRegion = rg.RegionAll;
				}
				else if (ps == PlayerStates.psBottomExpanded)
				{
					ps = PlayerStates.psBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom.bmp";
					ViewRegion = rg.RegionBottom;
				}
				else if (ps == PlayerStates.psBottomRightExpanded)
				{
					ps = PlayerStates.psBottomRightExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom-Right.bmp";
					ViewRegion = rg.RegionBottomRight;					
				}
				else if (ps == PlayerStates.psLeftBottomExpanded)
				{
					ps = PlayerStates.psLeftBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Bottom.bmp";
					ViewRegion = rg.RegionLeftBottom;						
				}
			}
			else if(clickButton == btnRight)
			{
				// Trace: from psNoneExpanded, a right click gives psRightExpanded; a bottom click
				// then gives psBottomRightExpanded; a left click then gives psAllExpanded with
				// Player-All.bmp.
				if (ps == PlayerStates.psNoneExpanded)
				{
					ps = PlayerStates.psRightExpanded;
					
					strImage = "NetTv.Resources.Player-Right.bmp";
					ViewRegion = rg.RegionRight;
				}
				else if (ps == PlayerStates.psLeftExpanded)
				{
					ps = PlayerStates.psLeftRightExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Right.bmp";
					ViewRegion = rg.RegionLeftRight;
				}
				else if (ps == PlayerStates.psBottomExpanded)
				{
					ps = PlayerStates.psBottomRightExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom-Right.bmp";
					ViewRegion = rg.RegionBottomRight;
				}
				else if (ps == PlayerStates.psLeftBottomExpanded)
				{
					ps = PlayerStates.psAllExpanded;
					
					strImage = "NetTv.Resources.Player-All.bmp";
					ViewRegion = rg.RegionAll;
				}
				else if (ps == PlayerStates.psAllExpanded)
				{
					ps = PlayerStates.psAllExpanded;
					
					strImage = "NetTv.Resources.Player-All.bmp";
					ViewRegion = rg.RegionAll;
				}
				else if (ps == PlayerStates.psBottomRightExpanded)
				{
					ps = PlayerStates.psBottomRightExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom-Right.bmp";
					ViewRegion = rg.RegionBottomRight;
				}
				else if (ps == PlayerStates.psLeftRightExpanded)
				{
					ps = PlayerStates.psLeftRightExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Right.bmp";
					ViewRegion = rg.RegionLeftRight;						
				}
				else if (ps == PlayerStates.psRightExpanded)
				{
					ps = PlayerStates.psRightExpanded;
					
					strImage = "NetTv.Resources.Player-Right.bmp";
					ViewRegion = rg.RegionRight;						
				}
			}
			else if(clickButton == btnLeftExpanded)
			{
				// Closing left removes it from the set: All becomes psBottomRightExpanded, and
				// psLeftExpanded goes back to psNoneExpanded with Player-None.bmp. States without
				// left open match nothing.
				if (ps == PlayerStates.psAllExpanded)
				{
					ps = PlayerStates.psBottomRightExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom-Right.bmp";
					ViewRegion = rg.RegionBottomRight;
				}
				else if (ps == PlayerStates.psLeftExpanded)
				{
					ps = PlayerStates.psNoneExpanded;
					
					strImage = "NetTv.Resources.Player-None.bmp";
					ViewRegion = rg.RegionNone;
				}
				else if (ps == PlayerStates.psLeftBottomExpanded)
				{
					ps = PlayerStates.psBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom.bmp";
					ViewRegion = rg.RegionBottom;
				}
				else if (ps == PlayerStates.psLeftRightExpanded)
				{
					ps = PlayerStates.psRightExpanded;
					
					strImage = "NetTv.Resources.Player-Right.bmp";
					ViewRegion = rg.RegionRight;						
				}
			}
			else if(clickButton == btnBottomExpanded)
			{
				// Closing the bottom removes it; for example, psLeftBottomExpanded drops to
				// psLeftExpanded and All drops to psLeftRightExpanded. States without the bottom
				// open leave the defaults.
				if (ps == PlayerStates.psAllExpanded)
				{
					ps = PlayerStates.psLeftRightExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Right.bmp";
					ViewRegion = rg.RegionLeftRight;
				}
				else if (ps == PlayerStates.psBottomExpanded)
				{
					ps = PlayerStates.psNoneExpanded;
					
					strImage = "NetTv.Resources.Player-None.bmp";
					ViewRegion = rg.RegionNone;
				}
				else if (ps == PlayerStates.psLeftBottomExpanded)
				{
					ps = PlayerStates.psLeftExpanded;
					
					strImage = "NetTv.Resources.Player-Left.bmp";
					ViewRegion = rg.RegionLeft;
				}
				else if (ps == PlayerStates.psBottomRightExpanded)
				{
					ps = PlayerStates.psRightExpanded;
					
					strImage = "NetTv.Resources.Player-Right.bmp";
					ViewRegion = rg.RegionRight;						
				}
			}
			else if(clickButton == btnRightExpanded)
			{
				// Closing right removes it; for example, psBottomRightExpanded drops to
				// psBottomExpanded and psRightExpanded goes back to psNoneExpanded. States without
				// right open leave the defaults.
				if (ps == PlayerStates.psAllExpanded)
				{
					ps = PlayerStates.psLeftBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Left-Bottom.bmp";
					ViewRegion = rg.RegionLeftBottom;
				}
				else if (ps == PlayerStates.psRightExpanded)
				{
					ps = PlayerStates.psNoneExpanded;
					
					strImage = "NetTv.Resources.Player-None.bmp";
					ViewRegion = rg.RegionNone;
				}
				else if (ps == PlayerStates.psLeftRightExpanded)
				{
					ps = PlayerStates.psLeftExpanded;
					
					strImage = "NetTv.Resources.Player-Left.bmp";
					ViewRegion = rg.RegionLeft;
				}
				else if (ps == PlayerStates.psBottomRightExpanded)
				{
					ps = PlayerStates.psBottomExpanded;
					
					strImage = "NetTv.Resources.Player-Bottom.bmp";
					ViewRegion = rg.RegionBottom;
				}
			}
		}
	}
}
