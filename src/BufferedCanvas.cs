/*
 * A Panel with double buffering turned on, so its painting doesn't flicker.
 */
using System.Windows.Forms;

namespace NicoOthello
{
    /// <summary>
    /// ダブルバッファリングで描画するパネル
    /// </summary>
    public class BufferedCanvas : Panel
    {
        public BufferedCanvas()
        {
            this.DoubleBuffered = true;
        }
    }
}
