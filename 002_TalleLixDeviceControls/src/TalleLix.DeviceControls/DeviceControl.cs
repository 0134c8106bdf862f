/*
 * Runs all device work on one BackgroundWorker thread, and caller threads hand it jobs through a
 * lock and Monitor waits on _sync. Open starts the thread and blocks until DoOpen has finished.
 * WaitExec flags a request that the thread runs through Doing while the caller waits. Close asks
 * the thread to leave its loop, run DoClose and stop. Between requests the thread wakes at least
 * every 50 ms to call DoIdle. Exceptions thrown on the thread are captured by Run and rethrown on
 * the waiting caller by ThrowError, keeping their stack traces.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace TalleLix.DeviceControls
{
    /// <summary>
    /// デバイス制御基本クラス
    ///  通信スレッド(BackgroundWorker)を持ち、デバイスのオープン、処理要求、クローズを通信スレッド上で実行する。
    /// </summary>
    public class DeviceControl
    {
        #region プロパティ

        /// <summary>
        /// 通信デバイスが開いているかどうか
        /// </summary>
        public bool IsOpen
        {
            get { lock (_sync) { return _isOpen; } }
        }

        #endregion プロパティ


        #region フィールド

        /// <summary>
        /// Guards every flag below and is the monitor that caller threads and the worker thread
        /// wait on and pulse.
        /// </summary>
        private readonly object _sync = new object();
        private bool _isOpen;
        /// <summary>
        /// _isRunning is true from Open until the worker finishes cleanup. _isBusy is set by
        /// WaitExec and cleared only by ResetState or thread exit. _isRequested marks a job the
        /// worker has not finished, and _isClosing asks the loop to stop.
        /// </summary>
        private bool _isRunning;
        private bool _isBusy;
        private bool _isRequested;
        private bool _isClosing;
        /// <summary>
        /// Holds one captured exception until the waiting caller rethrows it; a later failure
        /// overwrites one that was not yet read.
        /// </summary>
        private ExceptionDispatchInfo _error;

        #endregion フィールド


        #region メソッド

        /// <summary>
        /// 通信開始
        ///  通信スレッドを開始し、通信スレッド上でDoOpen()が終了するまで待機する。
        /// </summary>
        /// <exception cref="System.InvalidOperationException">通信デバイスが既に開いています。</exception>
        public void Open()
        {
            lock (_sync) {
                // Testing _isRunning rather than _isOpen also rejects a second Open while the
                // first worker is still opening or closing.
                if (_isRunning) {
                    throw new InvalidOperationException(_errAlreadyOpen);
                }
                _isRunning = true;
                _error = null;
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += OnDoWork;
                worker.RunWorkerAsync();
                // Monitor.Wait releases _sync so the worker can take it and set _isOpen. If DoOpen
                // throws, the worker clears _isRunning instead, which also ends this loop.
                while (_isRunning && !_isOpen) {
                    Monitor.Wait(_sync);
                }
                // Rethrows any DoOpen failure on the calling thread. _error was cleared before the
                // start, so an old exception cannot surface here.
                ThrowError();
            }
        }

        /// <summary>
        /// 通信終了
        ///  通信スレッド上でDoClose()を実行し、通信スレッドを終了する。
        /// </summary>
        public void Close()
        {
            lock (_sync) {
                // Close does nothing if the device was never opened or the open failed.
                if (!_isOpen) {
                    return;
                }
                // The pulse wakes the worker from its idle wait at once instead of after the 50 ms
                // interval.
                _isClosing = true;
                Monitor.PulseAll(_sync);
                while (_isRunning) {
                    Monitor.Wait(_sync);
                }
                // A DoClose failure is rethrown here, after the thread has already stopped.
                ThrowError();
            }
        }

        /// <summary>
        /// 処理実行可否
        /// </summary>
        /// <returns>通信デバイスが開いていて、処理中でない場合はtrue</returns>
        protected bool CanExec()
        {
            lock (_sync) { return _isOpen && !_isBusy; }
        }

        /// <summary>
        /// 処理要求
        ///  通信スレッドにDoing()の実行を指示し、終了まで待機する。
        /// </summary>
        /// <exception cref="System.InvalidOperationException">通信デバイスが未だ開いていないか、他の処理を実行中です。</exception>
        protected void WaitExec()
        {
            lock (_sync) {
                // Only one job at a time: a request made while _isBusy is set fails at once
                // instead of queuing.
                if (!_isOpen || _isBusy) {
                    throw new InvalidOperationException(_errCantExec);
                }
                _isBusy = true;
                _isRequested = true;
                Monitor.PulseAll(_sync);
                // Returns once the worker has run Doing and cleared _isRequested. _isBusy stays
                // set, so the caller must call ResetState afterwards.
                while (_isRequested) {
                    Monitor.Wait(_sync);
                }
                ThrowError();
            }
        }

        /// <summary>
        /// 状態の初期化
        ///  処理中の状態を解除し、次の処理要求を受け付けられるようにする。
        /// </summary>
        protected void ResetState()
        {
            // Also drops any exception that was captured but not rethrown.
            lock (_sync) {
                _isBusy = false;
                _error = null;
            }
        }

        /// <summary>
        /// 通信開始（通信スレッド上で実行される）
        /// </summary>
        protected virtual void DoOpen()
        {
        }

        /// <summary>
        /// 通信終了（通信スレッド上で実行される）
        /// </summary>
        protected virtual void DoClose()
        {
        }

        /// <summary>
        /// 通信を行う（通信スレッド上で実行される）
        /// </summary>
        protected virtual void Doing()
        {
        }

        /// <summary>
        /// 処理要求待ちの間に行う処理（通信スレッド上で実行される）
        /// </summary>
        protected virtual void DoIdle()
        {
        }

        /// <summary>
        /// 通信スレッド
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // If DoOpen throws, the loop and DoClose are skipped and only the final cleanup runs.
            if (Run(DoOpen)) {
                lock (_sync) {
                    _isOpen = true;
                    Monitor.PulseAll(_sync);
                }
                while (true) {
                    bool isRequested;
                    lock (_sync) {
                        // Waits at most _idleInterval; a pulse from WaitExec or Close ends the
                        // wait early.
                        if (!_isRequested && !_isClosing) {
                            Monitor.Wait(_sync, _idleInterval);
                        }
                        isRequested = _isRequested;
                        // A pending request takes priority over closing, so a job requested before
                        // Close still runs before the loop ends.
                        if (!isRequested && _isClosing) {
                            break;
                        }
                    }
                    // Doing runs outside the lock, so callers can still read IsOpen and CanExec
                    // while it runs.
                    if (isRequested) {
                        Run(Doing);
                        lock (_sync) {
                            _isRequested = false;
                            Monitor.PulseAll(_sync);
                        }
                    } else {
                        // DoIdle errors are swallowed and never reach a caller, so the thread
                        // keeps running.
                        try {
                            DoIdle();
                        } catch (Exception) {
                            // 回線状態の取得に失敗した場合は次の処理要求で通知される
                        }
                    }
                }
                Run(DoClose);
            }
            // Clears every flag and wakes all waiters, so Open, Close and WaitExec return even
            // after a failure.
            lock (_sync) {
                _isOpen = false;
                _isRunning = false;
                _isClosing = false;
                _isBusy = false;
                Monitor.PulseAll(_sync);
            }
        }

        /// <summary>
        /// 処理を実行し、発生した例外を要求元に返す為に保持する
        /// </summary>
        /// <returns>例外が発生しなかった場合はtrue</returns>
        private bool Run(Action action)
        {
            try {
                action();
                return true;
            } catch (Exception ex) {
                // ExceptionDispatchInfo keeps the original stack trace for the rethrow on the
                // caller's thread.
                lock (_sync) { _error = ExceptionDispatchInfo.Capture(ex); }
                return false;
            }
        }

        /// <summary>
        /// 通信スレッドで発生した例外を要求元で再送出する
        /// </summary>
        private void ThrowError()
        {
            // Reads and clears _error, so each captured exception is thrown only once. Every
            // caller invokes it while holding _sync.
            ExceptionDispatchInfo error = _error;
            _error = null;
            if (error != null) {
                error.Throw();
            }
        }

        #endregion メソッド


        #region 定数

        /// <summary>
        /// Longest time in ms the idle worker waits before calling DoIdle again.
        /// </summary>
        private const int _idleInterval = 50;
        private const string _errAlreadyOpen = "通信デバイスが既に開いています";
        private const string _errCantExec = "通信スレッドが他のコマンドを実行中なので、本処理が実行できません";

        #endregion 定数
    }
}
