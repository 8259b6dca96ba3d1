using System.Windows.Forms;

namespace 程序员
{
    /// <summary>
    /// ListviewNF用于解决ListView因为高度太大引起的闪烁问题
    /// </summary>
    public class ListViewNF : ListView
    {
        /// <summary>
        /// EnableNotifyMessage is needed for OnNotifyMessage to be called at all.
        /// </summary>
        public ListViewNF()
        {
            //Activate double buffering    双缓冲   
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            //Enable the OnNotifyMessage event so we get a chance to filter out   
            //Windows messages before they get to the form's WndProc   
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        /// <summary>
        /// WM_ERASEBKGND is dropped so the background is not cleared before each repaint. Together
        /// with double buffering, this stops the large list from flickering.
        /// </summary>
        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message   
            if (m.Msg != 0x14)//0x14 表示WM_ERASEBKGND   
            {
                base.OnNotifyMessage(m);
            }
        }
    }
}
