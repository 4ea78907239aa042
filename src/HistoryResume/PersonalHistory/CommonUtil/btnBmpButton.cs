/*
 * Gives a WinForms button a pressed look. It shows one image, repaints at once, blocks the UI
 * thread for 150 ms, and then restores the other image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtil
{
    /// <summary>
    /// 画像で描かれたボタンです。
    /// </summary>
    public class btnBmpButton : Button
    {
        /// <summary>
        /// 押された画像を少しの間表示してから、元の画像に戻します。
        /// </summary>
        /// <param name="imageUp">元の画像</param>
        /// <param name="imageDown">押された画像</param>
        public void ActionClick(Image imageUp, Image imageDown)
        {
            this.BackgroundImage = imageDown;
            // Refresh paints immediately. Without it, the pressed image would never appear,
            // because the thread sleeps before the message loop could paint it.
            this.Refresh();
            System.Threading.Thread.Sleep(150);
            this.BackgroundImage = imageUp;
            this.Refresh();
        }
    }
}
