/*
 * Draws a Penrose-style pattern by stamping two tile bitmaps onto an offscreen bitmap, each placed
 * and rotated from a hard-coded table, then copies a window of it into the sample picture box with
 * a frame. The rest is a stack-based scanline flood fill. inkbottle turns an offset and a cell
 * centre into a start pixel, builds an exclusive bounding box, seeds the shared startPoints stack
 * and drains it. Each popped point goes to scanUp and scanDown, which both call scanVertical to
 * repaint one column and push seeds for its neighbours into tmpBmpLarge, tileA or tileB, chosen by
 * the selected tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace kurikaeshikun3
{
	/// <summary>
	/// くりかえし君３の概要の説明です。
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// ペンローズタイリングの回転図形を描写する
		/// </summary>
		public void drawPenrosePatturn()
		{
			// ペンローズタイリイングパターン情報
			double[,] penroseXYAngle ={{0,0,1,180,0,0,41.1,113.3,0,0},
										 {0,0,1,108,107.7,35,12.7,-39.1,0,0},
										 {0,183.3,2,198,0,0,20.6,6.7,0,0},
										 {0,183.3,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {0,183.3,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {41.1,56.6,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {174.3,56.6,1,0,0,0,-41.1,-113.3,0,0},
										 {174.3,56.6,2,126,0,0,12.7,-17.5,0,0},
										 {174.3,56.6,2,-90,-133.1,0,0,21.6,0,0},
										 {174.3,56.6,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {174.3,56.6,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {174.3,56.6,1,216,-66.6,91.6,33.3,24.2,0,0},
										 {174.3,239.9,1,180,0,0,41.1,0,1,1},
										 {174.3,239.9,1,252,0,0,12.7,39.1,0,0},
										 {174.3,239.9,1,-36,0,0,-33.3,24.2,0,0},
										 {174.3,239.9,1,36,0,0,-33.3,-24.2,0,0},
										 {174.3,239.9,1,108,0,0,12.7,-39.1,0,0},
										 {174.3,239.9,2,234,-107.7,-35,12.7,17.5,0,0},
										 {174.3,239.9,2,306,0,-113.3,-12.7,17.5,1,0},
										 {174.3,239.9,2,18,107.7,-35,-20.6,-6.7,0,0},
										 {174.3,239.9,2,90,66.6,91.6,0,-21.6,0,0},
										 {174.3,239.9,2,162,-66.6,91.6,20.6,-6.7,0,0},
										 {66.6,388.2,1,0,0,0,-41.1,-113.3,1,1},
										 { 66.6,388.2,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {66.6,388.2,2,126,107.7,78.3,12.7,-17.5,0,0},
										 {66.6,388.2,2,-18,0,0,-20.6,6.7,1,0},
										 {66.6,388.2,1,216,-66.6,91.6,33.3,24.2,0,0},
										 {66.6,388.2,2,-90,-133.1,0,0,21.6,0,0},
										 {66.6,388.2,2,126,0,0,12.7,-17.5,0,1},
										 {66.6,388.2,1,72,0,-113.3,-12.7,-39.1,0,1},
										 {66.6,388.2,1,0,107.7,-35,-41.1,0,0,0},
										 {66.6,388.2,1,-72,-66.6,91.6,-12.7,39.1,1,0},
										 {174.3,536.4,1,36,66.6,-91.6,-33.3,-24.2,0,0},
										 {174.3,536.4,1,108,107.7,35,12.7,-39.1,0,0},
										 {174.3,536.4,1,180,0,113.3,41.1,0,1,1},
										 {174.3,536.4,1,252,-107.7,35,12.7,39.1,0,0},
										 {174.3,536.4,1,-36,-66.6,-91.6,-33.3,24.2,0,0},
										 {282,204.9,1,36,66.6,-91.6,-33.3,-24.2,0,0},
										 {282,204.9,1,108,107.7,35,12.7,-39.1,0,0},
										 {282,204.9,2,162,41.1,126.6,20.6,-6.7,0,0},
										 {282,204.9,2,162,0,0,20.6,-6.7,0,0},
										 {282,388.2,1,0,0,0,-41.1,-113.3,1,0},
										 {282,388.2,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {282,388.2,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {282,388.2,2,198,-41.1,126.6,20.6,6.7,0,0},
										 {282,388.2,2,54,0,0,-12.7,-17.5,1,0},
										 {282,388.2,1,-72,-107.7,-35,-12.7,39.1,1,-1},
										 {348.6,0,1,108,107.7,35,12.7,-39.1,0,0},
										 {348.6,0,1,180,0,113.3,41.1,0,1,0},
										 {348.6,0,2,234,-107.7,78.3,12.7,17.5,0,-1},
										 {348.6,0,2,90,0,0,0,-21.6,0,0},
										 {348.6,0,1,108,0,113.3,12.7,-39.1,0,0},
										 {0,593,1,0,0,0,-41.1,-113.3,1,1},
										 {0,593,2,54,107.7,-78.3,-12.7,-17.5,0,1},
										 {0,593,2,-90,0,0,0,21.6,1,1},
										 {0,593,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {0,776.3,1,180,0,-113.3,41.1,113.3,0,0},
										 {0,776.3,1,252,107.7,-35,-95,74.1,0,0},
										 {0,776.3,2,-54,107.7,-35,-120.4,-60.8,0,0},
										 {0,776.3,2,18,66.6,91.6,20.6,-133.3,0,0},
										 {174.3,719.7,2,198,0,0,20.6,6.7,0,0},
										 {174.3,719.7,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {174.3,719.7,2,126,107.7,78.3,12.7,-17.5,0,0},
										 {174.3,719.7,2,-18,0,0,-20.6,6.7,1,0},
										 {174.3,719.7,1,216,-66.6,91.6,33.3,24.2,0,0},
										 {174.3,719.7,1,288,-107.7,-35,-12.7,39.1,0,0},
										 {174.3,719.7,2,-18,-41.1,-126.6,-20.6,6.7,1,0},
										 {174.3,719.7,1,216,-107.7,-35,33.3,24.2,0,0},
										 {174.3,719.7,1,0,107.7,-35,-41.1,0,1,0},
										 {174.3,719.7,1,-72,107.7,-35,-12.7,39.1,1,0},
										 {348.6,593,1,0,0,-113.3,-41,0,0,0},
										 {348.6,593,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {348.6,593,2,126,107.7,78.3,12.7,-17.5,0,0},
										 {348.6,593,2,-18,0,0,-20.6,6.7,0,-1},
										 {348.6,593,1,216,-66.6,91.6,33.3,24.2,0,-1},
										 {348.6,593,2,-90,-133.1,0,0,21.6,0,0},
										 {348.6,593,2,126,0,0,12.7,-17.5,0,0},
										 {348.6,593,1,72,0,-113,-12.7,-39.1,0,0},
										 {348.6,593,1,0,107.7,-35,-41.1,0,0,0},
										 {348.6,593,1,144,-66.6,91.6,33.3,-24.2,0,0},
										 {348.6,593,2,54,41.1,126.6,-12.7,-17.5,0,0},
										 {456.3,148.3,1,216,0,0,33.3,24.2,0,0},
										 {456.3,148.3,1,288,0,0,-12.7,39.1,0,0},
										 {456.3,148.3,1,0,0,0,-41.1,0,0,0},
										 {456.3,148.3,1,72,0,0,-12.7,-39.1,0,0},
										 {456.3,148.3,1,144,0,0,33.3,-24.2,0,0},
										 {456.3,148.3,2,-90,66.6,-91.6,-133.3,21.6,1,0},
										 {456.3,148.3,2,-18,107.7,35,-61.7,-119.9,0,0},
										 {456.3,148.3,2,54,0,113.3,91,-95.8,3,1},
										 {456.3,148.3,2,126,-107.7,35,120.4,60.8,0,0},
										 {456.3,148.3,2,198,-66.6,-91.6,-20.6,133.3,0,-1},
										 {456.3,331.5,1,36,66.6,-91.6,-33.3,-24.2,0,0},
										 {456.3,331.5,1,-36,-66.6,-91.6,-33.3,24.2,0,0},
										 {456.3,331.5,2,90,133.3,0,0,-21.6,0,0},
										 {456.3,331.5,2,90,0,0,0,-21.6,0,1},
										 {456.3,331.5,1,36,-66.6,-91.6,-33.3,-24.2,0,1},
										 {456.3,444.8,1,180,0,0,41.1,0,1,0},
										 {456.3,444.8,1,252,107.7,-35,-95,74.1,1,0},
										 {456.3,444.8,1,-36,66.6,91.6,-99.9,-67.5,0,0},
										 {456.3,444.8,1,36,-66.6,91.6,33.3,-115.8,0,0},
										 {456.3,444.8,1,108,-107.7,-35,120.4,-4.1,-1,-1},
										 {456.3,444.8,2,-54,107.7,-35,-120.4,-60.8,1,-1},
										 {456.3,444.8,2,18,66.6,91.6,20.6,-133.3,0,0},
										 {456.3,444.8,2,90,-66.6,91.6,133,-21.6,1,1},
										 {456.3,444.8,2,162,-107.7,-35,61.7,119.9,0,0},
										 {456.3,444.8,2,234,0,-113.1,-95,95.8,0,-1},
										 {456.3,741.3,1,36,66.6,-91.6,-33.3,-24.1,0,0},
										 {456.3,741.3,1,108,107.7,35,12.7,-39.1,0,0},
										 {456.3,741.3,2,162,41.1,126.6,20.6,-6.7,0,0},
										 {456.3,741.3,2,18,0,0,-20.6,-6.7,0,0},
										 {456.3,741.3,1,252,-107.7,35,12.7,39.1,0,0},
										 {456.3,741.3,1,-36,-66.6,-91.6,-33.3,24.2,0,0},
										 {456.3,741.3,2,126,174.3,56.7,12.7,-17.5,0,0},
										 {564,0,2,90,133.3,0,0,-21.6,0,0},
										 {564,0,2,-54,0,0,-12.7,17.5,1,-1},
										 {564,0,1,180,0,113.3,41.4,0,1,0},
										 {564,0,1,252,-107.7,35,12.7,39,0,-1},
										 {564,0,1,180,-107.7,35,41.1,0,1,0},
										 {564,593,1,0,0,-113.3,-41.1,0,0,0},
										 {564,593,2,54,107.7,-78.3,-12.7,-17.5,0,0},
										 {564,593,2,-90,0,0,0,21.6,0,0},
										 {564,593,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {564,593,2,198,-41.1,126.6,20.6,6.7,0,0},
										 {564,593,2,54,0,0,-12.7,-17.5,1,0},
										 {564,593,1,-72,-107.7,-35,-12.7,39.1,0,0},
										 {564,593,1,-72,0,-113.3,-12.7,39.1,0,0},
										 {564,593,1,216,66.6,91.6,33.3,24.2,1,-1},
										 {564,593,1,72,66.6,91.6,-12.7,-39.1,0,0},
										 {564,593,1,-72,66.6,91.6,-12.7,39.1,0,0},
										 {564,593,1,0,66.6,91.6,-41.1,0,0,1},
										 {630.6,204.9,2,18,41.1,-126.6,-20.6,-6.7,0,0},
										 {630.6,204.9,2,234,0,0,12.7,17.5,-1,-1},
										 {630.6,204.9,1,108,107.7,35,12.7,-39.1,0,0},
										 {630.6,204.9,2,162,41.1,126.6,20.6,-6.7,-1,-1},
										 {630.6,204.9,2,18,0,0,-20.6,-6.7,0,0},
										 {630.6,204.9,1,252,-107.7,35,12.7,39.1,0,-1},
										 {630.6,204.9,1,-36,-66.6,-91.6,-33.3,24.2,0,0},
										 {630.6,204.9,1,252,-66.6,-91.6,12.7,39.1,0,0},
										 {630.6,204.9,1,-36,-107.7,35,-33.3,24.2,0,0},
										 {630.6,388.2,1,0,0,-113.3,-41.1,0,0,0},
										 {630.6,388.2,1,72,107.7,-35,-12.7,-39.1,-1,0},
										 {630.6,388.2,2,126,107.7,78.3,12.7,-17.5,0,1},
										 {630.6,388.2,2,-18,0,0,-20.6,6.7,0,0},
										 {630.6,388.2,1,216,-66.6,91.6,33.3,24.2,0,0},
										 {630.6,388.2,1,-72,-107.7,-35,-12.7,39.1,1,-1},
										 {630.6,388.2,1,0,107.7,-35,-41.1,0,0,0},
										 {630.6,388.2,1,-72,-66.6,91.6,-12.7,39.1,0,0},
										 {738.3,56.6,1,0,0,-113.3,-41.1,0,0,0},
										 {738.3,56.6,2,54,107.7,-78.3,-12.7,-17.5,0,0},
										 {738.3,56.6,2,-90,0,0,0,21.6,0,0},
										 {738.3,56.6,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {738.3,56.6,1,216,-66.6,91.6,33.3,24.2,0,0},
										 {738.3,56.6,1,-72,-107.7,-35,-12.7,39.1,0,0},
										 {738.3,56.6,1,216,66.6,91.6,33.3,24.2,0,0},
										 {738.3,239.9,1,180,0,0,41.1,0,1,0},
										 {738.3,239.9,1,252,0,0,12.7,39.1,0,0},
										 {738.3,239.9,1,-36,0,0,-33.3,24.1,0,0},
										 {738.3,239.9,1,36,0,0,-33.3,-24.2,0,0},
										 {738.3,239.9,2,-54,0,-113.3,-12.7,17.5,0,0},
										 {738.3,239.9,2,18,107.7,-35,-20.6,-6.7,0,0},
										 {738.3,239.9,2,90,66.6,91.1,0,-21.6,0,1},
										 {738.3,536.4,1,36,66.6,-91.6,-33.3,-24.2,0,0},
										 {738.3,536.4,1,108,107.7,35,12.7,-39.1,0,0},
										 {738.3,536.4,1,180,0,113.3,41.1,0,1,0},
										 {738.3,536.4,1,-108,-107.7,35,12.7,39.1,0,0},
										 {738.3,536.4,1,-36,-66.6,-91.6,-33.3,24.2,0,0},
										 {846,388.2,1,0,0,-113.3,-41.1,0,0,0},
										 {846,388.2,2,54,107.7,-78.3,-12.7,-17.5,0,0},
										 {846,388.2,2,-90,0,0,0,21.6,0,0},
										 {846,388.2,1,144,66.6,91.1,33.3,-24.2,0,0},
										 {846,388.2,2,198,-41.1,126.6,20.6,6.7,0,0},
										 {846,388.2,2,54,0,0,-12.7,-17.5,1,0},
										 {846,388.2,1,-72,-107.7,-35,-12.7,39.1,0,0},
										 {738.3,719.7,2,198,0,0,20.6,6.7,0,-1},
										 {738.3,719.7,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {738.3,719.7,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {738.3,719.7,2,198,-41.1,126.6,20.6,6.7,0,0},
										 {738.3,719.7,2,54,0,0,-12.7,-17.5,1,0},
										 {738.3,719.7,2,-18,-41.1,-126.6,-20.6,6.7,1,0},
										 {912.6,0,1,108,107.7,35,12.76,-39.1,0,0},
										 {912.6,0,1,180,0,113.3,41.1,0,1,0},
										 {912.6,0,1,252,-107.7,35,12.7,39.1,0,0},
										 {912.6,183.3,2,198,0,0,20.6,6.7,0,0},
										 {912.6,183.3,1,72,107.7,-35,-12.7,-39.1,0,0},
										 {912.6,183.3,2,126,107.7,78.3,12.7,-17.5,0,0},
										 {912.6,183.3,2,-18,0,0,-20.6,6.7,1,0},
										 {912.6,183.3,1,216,-66.6,91.6,33.3,24.2,0,0},
										 {912.6,183.3,1,-72,-107.7,-35,-12.7,39.1,0,0},
										 {912.6,183.3,2,-18,-41.1,-126.6,-20.6,6.7,1,0},
										 {912.6,183.3,1,-72,-66.6,91.6,-12.7,39.1,1,0},
										 {912.6,593,1,0,0,0,-41.1,-113.3,0,0},
										 {912.6,593,2,54,107.7,-78.3,-12.7,-17.5,0,0},
										 {912.6,593,2,-90,0,0,0,21.6,0,0},
										 {912.6,593,1,144,66.6,91.6,33.3,-24.2,0,0},
										 {912.6,593,1,216,-66.6,91.6,33.3,24.2,0,0},
										 {912.6,593,2,-90,-133.1,0,0,21.6,1,1},
										 {912.6,593,2,126,0,0,12.7,-17.5,0,0},
										 {912.6,593,1,72,0,-113.3,-12.7,-39.1,0,0},
										 {912.6,593,1,144,-66.6,91.6,33.3,-24.2,0,0},
										 {912.6,593,1,288,0,-113.3,-12.7,39.1,0,0},
										 {912.6,593,1,216,0,-113.3,33.3,24.2,0,-1},
										 {912.6,776.3,1,180,0,0,41.1,0,1,0},
										 {912.6,776.3,1,108,0,0,12.7,-39.1,0,0},
										 {912.6,776.3,1,252,0,0,12.7,39.1,0,0},
										 {912.6,776.3,2,-54,0,-113.3,-12.7,17.5,0,0},
										 {912.6,776.3,2,234,-107.7,-35,12.7,17.5,-1,0},
										 {912.6,776.3,2,162,-66.6,91.6,20.6,-6.7,0,0},
										 {912.6,776.3,2,18,107.7,-35,-20.6,-6.7,0,0},
										 {1020.3,148.3,1,216,0,0,33.3,24.2,0,0},
										 {1020.3,148.3,1,-72,0,0,-12.7,39.1,0,0},
										 {1020.3,148.3,1,0,0,0,-41.1,0,0,0},
										 {1020.3,148.3,1,144,0,0,33.3,-24.2,0,0},
										 {1020.3,148.3,2,-90,-66.6,-91.6,0,21.6,1,0},
										 {1020.3,148.3,2,126,66.6,-91.6,12.7,-17.5,0,0},
										 {1020.3,331.5,1,36,66.6,-91.6,-33.3,-24.2,0,0},
										 {1020.3,331.5,2,90,133.1,0,0,-21.6,0,1},
										 {1020.3,331.5,2,-54,0,0,-12.7,17.5,1,0},
										 {1020.3,331.5,1,180,0,113.3,41.1,0,1,0},
										 {1020.3,331.5,1,252,-107.7,35,12.7,39.1,0,0},
										 {1020.3,331.5,1,-36,-66.6,-91.6,-33.3,24.2,0,0},
										 {1020.3,331.5,1,252,0,113.3,12.7,39.1,0,0},
										 {1020.3,331.5,2,-18,-41.1,56.6,-20.6,6.7,1,0},
										 {1020.3,331.5,2,54,107.7,-148.3,-12.7,-17.5,0,0},
										 {1086.9,536.4,1,-36,-66.6,-91.6,-33.3,24.2,0,0},
										 {1086.9,536.4,1,252,-107.7,35,12.7,39.1,0,0},
										 {1086.9,536.4,1,180,0,113.3,41.1,0,0,0},
										 {1086.9,536.4,1,216,-107.7,148.3,33.3,24.1,0,-1},
										 {1086.9,536.4,1,-72,-107.7,148.3,-12.7,39.1,0,0},
										 {1086.9,536.4,2,-18,-41.1,56.6,-20.6,6.7,0,0},
										 {1086.9,536.4,1,216,-66.6,274.9,33.3,24.2,0,-1}
									 };

			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmpPenroseScreen);
			System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Gray);
			// The gray fill clears a 1024 by 768 area at the current offset before any tile is
			// stamped, so any spot no tile covers stays gray.
			g.FillRectangle(b, penroseScreenX, penroseScreenY, 1024, 768);

			// angle holds radians for Math.Cos and Math.Sin; (x0,y0) is a tile's anchor corner,
			// (x1,y1) the far end of its top edge and (x2,y2) the far end of its left edge.
			double angle = 0;
			float x0 = 0, y0 = 0;
			float x1 = 0, y1 = 0, x2 = 0, y2 = 0;

			// ペンローズタイリングのベースの位置計算用配列
			System.Drawing.Point[] pArray = new System.Drawing.Point[3];

			// タイル画像をペンローズタイリングのパターンにしたがって貼り付ける
			for (int i = 0; i < penroseXYAngle.Length / 10; i++)
			{
				// Each row holds ten values, so Length / 10 is the row count; column 3 is in
				// degrees and becomes radians here, so 180 turns into π.
				angle = penroseXYAngle[i, 3] / (180 / Math.PI); // 角度
				// The anchor sums four x columns (0, 4, 6, 8) and four y columns (1, 5, 7, 9); the
				// row {174.3,239.9,1,180,0,0,41.1,0,1,1} gives x0 = 174.3+0+41.1+1 = 216.4 and y0
				// = 239.9+0+0+1 = 240.9.
				x0 = (float)penroseXYAngle[i, 0] + (float)penroseXYAngle[i, 4] + (float)penroseXYAngle[i, 6] + (float)penroseXYAngle[i, 8];
				y0 = (float)penroseXYAngle[i, 1] + (float)penroseXYAngle[i, 5] + (float)penroseXYAngle[i, 7] + (float)penroseXYAngle[i, 9];
				// Column 2 picks the tile: exactly 1 uses tileA, and any other value (the table
				// uses 2) uses tileB.
				if (penroseXYAngle[i, 2] == 1)
				{
					// 作業用座標計算
					x1 = x0 + (tileA.Width * (float)Math.Cos(angle));
					// The top edge runs Width along the angle and the left edge runs Height along
					// the angle turned 90 degrees; at 180 degrees x1 = x0 − Width and y2 = y0 −
					// Height, while y1 and x2 stay at the anchor apart from rounding.
					y1 = y0 + (tileA.Width * (float)Math.Sin(angle));
					x2 = x0 - (tileA.Height * (float)Math.Sin(angle));
					y2 = y0 + (tileA.Height * (float)Math.Cos(angle));

					// ペンローズタイリングのベース座標を格納する
					pArray[0].X = (int)x0;
					// The (int) casts truncate toward zero, so 216.4 becomes 216 and a tile can
					// sit up to a pixel off its table position.
					pArray[0].Y = (int)y0;
					pArray[1].X = (int)x1;
					pArray[1].Y = (int)y1;
					pArray[2].X = (int)x2;
					pArray[2].Y = (int)y2;

					// DrawImage with three points maps the image's upper-left, upper-right and
					// lower-left corners onto pArray in that order, so swapping entries 1 and 2
					// would mirror the tile.
					g.DrawImage(tileA, pArray);
				}
				else
				{
					// 作業用座標計算
					x1 = x0 + (tileB.Width * (float)Math.Cos(angle));
					// Same construction as the tileA branch but with tileB's own width and height.
					y1 = y0 + (tileB.Width * (float)Math.Sin(angle));
					x2 = x0 - (tileB.Height * (float)Math.Sin(angle));
					y2 = y0 + (tileB.Height * (float)Math.Cos(angle));

					// ペンローズタイリングのベース座標を格納する
					pArray[0].X = (int)x0;
					pArray[0].Y = (int)y0;
					pArray[1].X = (int)x1;
					pArray[1].Y = (int)y1;
					pArray[2].X = (int)x2;
					pArray[2].Y = (int)y2;

					g.DrawImage(tileB, pArray);
				}
			}

			// The Graphics on bmpPenroseScreen is released before g is reused for the picture box
			// image.
			g.Dispose();
			g = System.Drawing.Graphics.FromImage(pictureBoxPenroseSample.Image);
			// Drawing at the negated offset puts the point (penroseScreenX, penroseScreenY) of
			// bmpPenroseScreen at the picture box's top-left corner, so the offset chooses which
			// part of the pattern is shown.
			g.DrawImage(bmpPenroseScreen, -penroseScreenX, -penroseScreenY);
			System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.DarkGreen, 5);
			// A dark green frame is drawn just inside the picture box edges, on top of the copied
			// pattern.
			g.DrawRectangle(p, 1, 1, pictureBoxPenroseSample.Width - 3, pictureBoxPenroseSample.Height - 3);
			p.Dispose();
			b.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// 指定したポイントの色で塗りつぶす
		/// </summary>
		private void inkbottle(int deffX, int deffY, int tmpCenterX, int tmpCenterY, System.Drawing.Color startColor)
		{
			// The four limits are exclusive bounds in bitmap coordinates: scanVertical paints only
			// where scanLimitLeft < x < scanLimitRight and scanLimitDown < y < scanLimitUp. If no
			// branch below sets them, all stay 0, every column is rejected and nothing is painted.
			int nexPtX = 0;
			int nexPtY = 0;
			int scanLimitLeft = 0;
			int scanLimitUp = 0;
			int scanLimitRight = 0;
			int scanLimitDown = 0;

			System.Drawing.Point tmpPoint = new System.Drawing.Point(0, 0);

			// scanVertical pushes its seeds into this same stack, so clearing it keeps points left
			// from an earlier fill out of this one.
			startPoints.Clear();

			// 塗りつぶし開始点をクリックされた点にする
			nexPtX = deffX + tmpCenterX;
			// The start pixel is the offset plus the centre, e.g. offset (−5, 3) with centre (200,
			// 150) gives (195, 153).
			nexPtY = deffY + tmpCenterY;

			if (tabControl1.SelectedIndex == 0)
			{
				// タイリング画面の場合、塗りつぶしを下記の範囲に抑えるように制御する

				switch (comboBoxLattice.SelectedIndex)
				{
					case SQURARE:
						// 格子 正方形
						scanLimitLeft = SQUARE_SIZE / 2;
						scanLimitUp = SQUARE_SIZE / 2;
						// scanLimitUp still holds the half size when Down is computed and only
						// then becomes the upper bound; scanLimitLeft is likewise read for Right
						// before being overwritten, so these lines must keep their order. With h =
						// SQUARE_SIZE / 2 the painted range is cy−h to cy+h−1 and cx−h to cx+h−1.
						scanLimitDown = -scanLimitUp + tmpCenterY - 1;
						scanLimitUp = scanLimitUp + tmpCenterY;
						scanLimitRight = scanLimitLeft + tmpCenterX;
						scanLimitLeft = -scanLimitLeft + tmpCenterX - 1;

						break;
					case HEXAGON:
						// 格子 長方形
						scanLimitLeft = 53;
						// The hexagon cell uses fixed half-sizes of 53 by 61 with its own −1 and
						// −2 adjustments. For example, with centre (200,150) the bounds are Down
						// 87, Up 211, Right 252 and Left 145.
						scanLimitUp = 61;
						scanLimitDown = -scanLimitUp + tmpCenterY - 2;
						scanLimitUp = scanLimitUp + tmpCenterY;
						scanLimitRight = scanLimitLeft + tmpCenterX - 1;
						scanLimitLeft = -scanLimitLeft + tmpCenterX - 2;
						break;
					case RECTANGLE:
						// 格子 平行四辺形
						scanLimitLeft = SQUARE_SIZE;
						scanLimitUp = SQUARE_SIZE / 2;
						// Here the horizontal half size is the whole SQUARE_SIZE and the vertical
						// one SQUARE_SIZE / 2, so the box is twice as wide as tall, with the same
						// ordering and −1 adjustments as the square case.
						scanLimitDown = -scanLimitUp + tmpCenterY - 1;
						scanLimitUp = scanLimitUp + tmpCenterY;
						scanLimitRight = scanLimitLeft + tmpCenterX;
						scanLimitLeft = -scanLimitLeft + tmpCenterX - 1;
						break;
				}
			}
			else
			{

				// ペンローズタイリング画面の場合、塗りつぶしを下記の範囲に抑えるように制御する

				if (isTileA == true)
				{
					// AA型
					scanLimitLeft = 41;
					scanLimitUp = 56;
					// Penrose tiles get no −1 adjustment, so for tileA the exclusive bounds leave
					// columns cx−40 to cx+40 and rows cy−55 to cy+55.
					scanLimitDown = -scanLimitUp + tmpCenterY;
					scanLimitUp = scanLimitUp + tmpCenterY;
					scanLimitRight = scanLimitLeft + tmpCenterX;
					scanLimitLeft = -scanLimitLeft + tmpCenterX;
				}
				else
				{
					// BB型
					scanLimitLeft = 21;
					scanLimitUp = 66;
					// For tileB the same form leaves columns cx−20 to cx+20 and rows cy−65 to
					// cy+65.
					scanLimitDown = -scanLimitUp + tmpCenterY;
					scanLimitUp = scanLimitUp + tmpCenterY;
					scanLimitRight = scanLimitLeft + tmpCenterX;
					scanLimitLeft = -scanLimitLeft + tmpCenterX;
				}

			}

			// If the fill colour equalled startColor, painted pixels would still match and columns
			// would keep being re-pushed, so the loop would not end; clicking an area already in
			// the current colour therefore changes nothing.
			if (this.buttonColor.BackColor.ToArgb() != startColor.ToArgb())
			{
				// 塗りつぶし開始点の色が現在の色と同じなら何もしない

				// 塗りつぶし開始点をスタックに積む
				startPoints.Push(new System.Drawing.Point(nexPtX, nexPtY));

				// 左側と右側について、必要性があると判断したら反復する
				while (startPoints.Count > 0)
				{
					// Seeds are taken last-in first-out; a repeated seed costs little, because
					// painted pixels no longer match startColor and stop the scan at once.
					tmpPoint = (System.Drawing.Point)(startPoints.Pop());

					scanUp(tmpPoint.X, tmpPoint.Y, scanLimitDown, scanLimitUp, scanLimitRight, scanLimitLeft, startColor);

					// scanUp covers the seed pixel and everything after it, and scanDown covers
					// the pixels before it, so together they fill the whole matching run of that
					// column inside the bounds.
					scanDown(tmpPoint.X, tmpPoint.Y, scanLimitDown, scanLimitUp, scanLimitRight, scanLimitLeft, startColor);
				}
			}
		}

		/// <summary>
		/// 塗りつぶし開始点から上（yが増える向き）へ塗り進める
		/// </summary>
		private void scanUp(int x, int y, int scanLimitDown, int scanLimitUp, int scanLimitRight, int scanLimitLeft, System.Drawing.Color startColor)
		{
			// Starts at y itself, so the seed pixel is painted here, and y then grows by 1.
			scanVertical(x, y, 1, scanLimitDown, scanLimitUp, scanLimitRight, scanLimitLeft, startColor);
		}

		/// <summary>
		/// 塗りつぶし開始点のひとつ下（yが減る向き）から塗り進める
		/// </summary>
		private void scanDown(int x, int y, int scanLimitDown, int scanLimitUp, int scanLimitRight, int scanLimitLeft, System.Drawing.Color startColor)
		{
			// Starting at y − 1 is needed because scanUp has already repainted (x, y); a scan
			// starting there would stop at once and leave that side of the column unfilled.
			scanVertical(x, y - 1, -1, scanLimitDown, scanLimitUp, scanLimitRight, scanLimitLeft, startColor);
		}

		/// <summary>
		/// 縦一列をstepの向きに塗り、左右で新しく始まるstartColorの並びを開始点としてスタックに積む
		/// </summary>
		private void scanVertical(int x, int y, int step, int scanLimitDown, int scanLimitUp, int scanLimitRight, int scanLimitLeft, System.Drawing.Color startColor)
		{
			// 周期的繰り返し画面は作業用の大きな画像、ペンローズ画面はクリックされたタイルを塗る
			System.Drawing.Bitmap bmp = (tabControl1.SelectedIndex == 0) ? tmpBmpLarge : (isTileA ? tileA : tileB);
			// These flags record whether the previous pixel of this column had a matching
			// neighbour. They start false on each call, so scanUp and scanDown may each push a
			// seed for one run that straddles the start point, which only causes a repeat visit.
			bool leftRun = false;
			bool rightRun = false;

			// A column on or outside either side limit is rejected before any pixel is read.
			if (x <= scanLimitLeft || scanLimitRight <= x)
			{
				return;
			}
			// The bounds are tested before GetPixel, so pixels outside the box are never read; the
			// walk ends at the first pixel that does not match startColor.
			while (scanLimitDown < y && y < scanLimitUp && bmp.GetPixel(x, y).ToArgb() == startColor.ToArgb())
			{
				// Repainting the pixel here is what marks it as done, because it no longer matches
				// startColor for any later scan.
				bmp.SetPixel(x, y, this.buttonColor.BackColor);

				// 左側
				if (scanLimitLeft < x - 1)
				{
					// Only the first pixel of each run of matching neighbours is pushed: if the
					// left column matches at y = 10, 11 and 12, fails at 13 and matches again at
					// 14, an upward scan pushes (x−1, 10) and (x−1, 14).
					bool isStart = bmp.GetPixel(x - 1, y).ToArgb() == startColor.ToArgb();
					if (isStart && !leftRun)
					{
						startPoints.Push(new System.Drawing.Point(x - 1, y));
					}
					leftRun = isStart;
				}
				// 右側
				if (x + 1 < scanLimitRight)
				{
					// The right column is handled the same way with its own run flag, checked only
					// while x + 1 stays below scanLimitRight.
					bool isStart = bmp.GetPixel(x + 1, y).ToArgb() == startColor.ToArgb();
					if (isStart && !rightRun)
					{
						startPoints.Push(new System.Drawing.Point(x + 1, y));
					}
					rightRun = isStart;
				}
				// step is +1 from scanUp and −1 from scanDown, so one loop serves both directions.
				y += step;
			}
		}

	}
}
