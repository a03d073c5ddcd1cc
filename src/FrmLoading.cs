/*
 * Shows a modal loading window while a worker thread runs, and closes it when that thread ends or
 * when Kill is called. Show starts the given thread, registers the form in a shared list and
 * blocks in ShowDialog, while a 100 ms timer on the form polls the worker and the close flag. Kill
 * picks a form from that list, flags it, asks its UI thread to close it, and, from other threads,
 * waits on dialogEnded until Show has unwound. Nested calls stack their forms in the list in
 * opening order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace CardPlatClient
{
    public partial class FrmLoading : Form
    {
        /// <summary>
        /// Guards openForms, which Show and Kill touch from different threads.
        /// </summary>
        private static readonly object lockObj = new object();

        //-- 当前显示的加载窗口（嵌套加载时后开的在后）
        private static List<FrmLoading> openForms = new List<FrmLoading>();

        private Thread workThread;
        /// <summary>
        /// Set by Kill from any thread and read by the timer, hence volatile; it also stops Kill
        /// from choosing the same form twice.
        /// </summary>
        private volatile bool closeRequested;

        //-- 显示加载窗口的线程，及其 ShowDialog 结束的信号
        private Thread showThread;
        private readonly ManualResetEvent dialogEnded = new ManualResetEvent(false);

        public FrmLoading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 启动线程并显示加载窗口，线程结束后窗口自动关闭
        /// </summary>
        /// <param name="thread">未启动的线程</param>
        public static void Show(Thread thread)
        {
            FrmLoading frm = new FrmLoading();
            frm.workThread = thread;
            // Recorded so Kill can tell whether it runs on the thread blocked in ShowDialog, where
            // waiting would only stall for the full timeout.
            frm.showThread = Thread.CurrentThread;
            lock (lockObj)
            {
                openForms.Add(frm);
            }
            try
            {
                // Started before ShowDialog because ShowDialog blocks; if the worker ends first,
                // the first timer tick closes the window.
                thread.Start();
                frm.ShowDialog();
            }
            finally
            {
                // Runs even if ShowDialog throws, so the list keeps no ended form and any Kill
                // caller waiting on dialogEnded is released.
                lock (lockObj)
                {
                    openForms.Remove(frm);
                }
                frm.dialogEnded.Set();
                frm.Dispose();
            }
        }

        /// <summary>
        /// 关闭加载窗口，可在任意线程调用；在其他线程调用时，等到窗口的 ShowDialog 结束（最多几秒）才返回
        /// </summary>
        public static void Kill(Form owner)
        {
            try
            {
                FrmLoading frm;
                lock (lockObj)
                {
                    // The window of the calling thread first, else the newest one still open.
                    frm = openForms.FindLast(f => f.workThread == Thread.CurrentThread && !f.closeRequested)
                        ?? openForms.FindLast(f => !f.closeRequested);
                    if (frm != null)
                    {
                        frm.closeRequested = true;
                    }
                }
                if (frm == null)
                {
                    return;
                }
                if (frm.IsHandleCreated && !frm.IsDisposed)
                {
                    // BeginInvoke does not block the caller on the UI thread; if the handle does
                    // not exist yet, the timer later sees closeRequested and closes the window.
                    frm.BeginInvoke(new MethodInvoker(frm.CloseLoading));
                }
                // Until ShowDialog returns, every other form is disabled and ignores Close().
                if (Thread.CurrentThread != frm.showThread)
                {
                    // Returns after at most 5000 ms even if the dialog has not ended.
                    frm.dialogEnded.WaitOne(5000);
                }
            }
            catch
            {
            }
        }

        private void FrmLoading_Load(object sender, EventArgs e)
        {
            timerCheck.Start();
        }

        private void timerCheck_Tick(object sender, EventArgs e)
        {
            // One check covers both ways to close, a Kill request or the worker thread ending,
            // tested every 100 ms.
            if (closeRequested || workThread == null || !workThread.IsAlive)
            {
                CloseLoading();
            }
        }

        private void CloseLoading()
        {
            // Setting the flag here too keeps Kill from choosing a form that is already closing on
            // its own.
            closeRequested = true;
            timerCheck.Stop();
            // Under Mono, Close() does not end the modal loop while a worker thread has a message
            // box open; setting DialogResult does.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
