/*
 * Wraps one USB HID device, found by a fixed vendor and product id, as a WinForms component that
 * reports arrival, removal, connection text, each sent and received report, transfer completion
 * and read errors through events. A hidden native window receives device-change messages and calls
 * IsPresent, which compares a fresh lookup with the cached device to choose between DeviceArrived
 * and DeviceRemoved. Connect must open the stream before Transfer, Execute, SoundExecute, ProLoad
 * or ReadStart, since all of them use device and stream. Replies are read either synchronously at
 * the end of each write, or by a self-renewing chain of asynchronous reads that ReadStart begins.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using HidSharp;
using System.Threading;

namespace TORVELIX
{
    /// <summary>
    /// Must be placed on a form or container so that Dispose runs; Dispose closes the stream and
    /// unregisters the device notifications.
    /// </summary>
    [ToolboxBitmap(typeof(AuroraDevice), "HidSharp.bmp")]
    public class AuroraDevice : Component
	{
		#region グローバル変数
		[Description("USB デバイスが挿入された場合に発生します。")]
		public event EventHandler DeviceArrived;

		[Description("USB デバイスが取り外された場合に発生します。")]
		public event EventHandler DeviceRemoved;

		[Description("USB デバイスがオープンされた場合に発生します。")]
		public event DeviceMessageEventHandler DeviceMessage;

		[Description("USB デバイスで致命的なエラーがあった場合に発生します。")]
		public event DeviceErrorEventHandler DeviceError;

		[Description("USB デバイスへの一連のデータ転送が完了した場合に発生します。")]
		public event EventHandler TransferCompleted;

		[Description("USB デバイスからデータを受信する度に発生します。")]
		public event DeviceDataEventHandler DataRecieved;

		[Description("USB デバイスにデータを送信する度に発生します。")]
		public event DeviceDataEventHandler DataSend;

        private HidDevice device;
		private HidStream stream;
		private HidDeviceNativeWindow window;

		/// <summary>
		/// Volatile because ReadCompleted reads it on an I/O thread while ReadStart and ReadStop
		/// set it from the caller's thread; while it is true, WriteData skips its own blocking read
		/// loop.
		/// </summary>
		private volatile bool reading = false;
		/// <summary>
		/// Every lookup in IsPresent and Connect matches only a device with both this vendor id and
		/// product_id.
		/// </summary>
		private int vendor_id = 8655;//0x21cf;  SFID = 8655 BC-tag = 19997
		private int product_id = 0x0002;


		/// <summary>
		/// Each command is a one-element array, so WriteData sends it as exactly one output report.
		/// </summary>
		private byte[] CMD_LOAD = new byte[] { 0xf5, };
		private byte[] CMD_EXEC = new byte[] { 0xf1, };
        private byte[] CMD_EXEC_S = new byte[] { 0xf3, };
        /// <summary>
        /// A received report counts as the end of a transfer only when it is exactly these three
        /// bytes, so an input report longer than three bytes never matches.
        /// </summary>
        private byte[] COMPLETED = new byte[3] { 0x00, 0xff, 0xff, };
        /// <summary>
        /// Captured at construction: built on the UI thread it marshals the read callbacks there;
        /// otherwise the base SynchronizationContext runs Send delegates directly on the calling
        /// I/O thread.
        /// </summary>
        private SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();

        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// AuroraDevice クラスのインスタンスの作成
        /// </summary>
        public AuroraDevice()
		{
			InitializeComponent();

			// Created here so that arrival and removal notifications are registered as soon as the
			// component exists, before any Connect.
			this.window = new HidDeviceNativeWindow(this);
            //ウインドプロシージャ用イベントの定義
		}

		/// <summary>
		/// AuroraDevice クラスのインスタンスの作成
		/// </summary>
		public AuroraDevice(IContainer container)
			: this()
		{
			if (container == null)
			{
				throw new ArgumentNullException("container");
			}
			container.Add(this);
		}
		
		class HidDeviceNativeWindow : NativeWindow
		{
			/// <summary>
			/// HID デバイスの状態の変化を通知(受信)するネイティブ ウィンドウの作成
			/// </summary>
			AuroraDevice usb;
			/// <summary>
			/// Handle returned by the registration call; it is kept so that UnregisterHandle can
			/// hand the same value back.
			/// </summary>
			IntPtr usb_event_handle = IntPtr.Zero;      // イベントの登録
            Guid device_class = Win32Usb.HIDGuid;       // UsbデバイスのGuid

            internal HidDeviceNativeWindow(AuroraDevice usb)
			{
				this.usb = usb;
				// The window is never shown; its handle exists only to receive WM_DEVICECHANGE
				// messages.
				var parameter = new CreateParams { Caption = "" };
				this.CreateHandle(parameter);			// ハンドルの作成
                this.RegisterHandle(Handle);
            }

            /// <summary>
            /// Finalizer cleanup for the case where the component is never disposed.
            /// </summary>
            ~HidDeviceNativeWindow()
			{
				this.UnregisterHandle();
				try { this.DestroyHandle(); }			// ウィンドウハンドルの破棄
				catch (InvalidCastException) { }	// Mono はコントロール以外のウィンドウを破棄できない
            }


            // WndProc に判断させる。の登録
            public void RegisterHandle(IntPtr Handle)
			{
				usb_event_handle = Win32Usb.RegisterForUsbEvents(Handle, device_class);	
            }

			
			// 解除
			public bool UnregisterHandle()
			{
				return Win32Usb.UnregisterForUsbEvents(usb_event_handle);
			}
			

			// WndProc Win32Usb.csでWndProcに値を返して、ここで処理する
			[DebuggerNonUserCode]
			protected override void WndProc(ref Message m)
			{
				if (m.Msg == Win32Usb.WM_DEVICECHANGE)
				{          // デバイスを確認できたら
					// For WM_DEVICECHANGE, WParam carries the event type; only arrival and
					// completed removal are acted on, and every message still reaches
					// base.WndProc.
					switch (m.WParam.ToInt32())
					{
						case Win32Usb.DBT_DEVICEARRIVAL:
							// The one-argument-less overload passes true, so an arrival can only
							// raise DeviceArrived, never DeviceRemoved.
							this.usb.IsPresent();
							break;
						case Win32Usb.DBT_DEVICEREMOVECOMPLETE:
							// Passing false means this lookup can only raise DeviceRemoved; any
							// HID removal triggers it, but the event fires only if the cached
							// device is now gone.
							this.usb.IsPresent(false);
							break;
					}
				}
				base.WndProc(ref m);
			}
		}


		#region プロパティ
		/// <summary>
		/// デバイスが接続中か否かの取得
		/// </summary>
		public bool IsOpen
		{
			// True only between a successful TryOpen in Connect and the next Disconnect; a present
			// but unopened device reads as false.
			get { return stream != null; }
		}
		#endregion

		/// <summary>
		/// デバイスの存在を確認(UI スレッドからのみ可)
		/// </summary>
		public bool IsPresent()
		{
			return this.IsPresent(true);
		}
		/// <summary>
		/// デバイスの存在を確認
		/// </summary>
		/// <param name="action">イベントを発生させるか否か</param>
		protected bool IsPresent(bool action)
		{
			// Each call re-enumerates devices and always replaces the cached device, so the next
			// call compares against this result. Example: cache null, lookup finds the device,
			// action true, so DeviceArrived fires and the cache is set. On an exception the cache
			// is left unchanged and false is returned.
			try
			{
				var loader = new HidDeviceLoader();
				var device = loader.GetDeviceOrDefault(vendor_id, product_id);
				if (action && this.device == null && device != null){ 
					this.OnDeviceArrived(EventArgs.Empty);
				}
				else if (!action && this.device != null && device == null){ 
					this.OnDeviceRemoved(EventArgs.Empty);
				}
				this.device = device;
				return device != null;
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.ToString());
				return false;
			}
			
		}

		/// <summary>
		/// デバイスへ接続
		/// </summary>
		public void Connect()
		{

			// Collects diagnostic text; the finally block sends it as DeviceMessage on every exit,
			// including the not-found and cannot-open returns and any thrown exception.
			var builder = new StringBuilder();
			try
			{
				var loader = new HidDeviceLoader();
				// Lists every attached HID device, not just the target, so the message shows what
				// was visible when the lookup failed.
				var devices = loader.GetDevices().ToArray();  //USBデバイス一覧取得
				foreach (var d in devices)
				builder.AppendLine(d.ToString());
				builder.AppendLine();

				this.device = loader.GetDeviceOrDefault(vendor_id, product_id);
				if (this.device == null)
				{
					builder.AppendLine("デバイスが見つかりません.");
					return;

				}

				builder.AppendLine(string.Format("Device: {0}\r\n  Buffers:  Input: {1}  Output: {2}  Feature: {3}", this.device.DevicePath, this.device.MaxInputReportLength, this.device.MaxOutputReportLength, this.device.MaxFeatureReportLength));
				// Closes a stream left open by an earlier Connect before TryOpen assigns the
				// field, so reconnecting does not leave the old stream open.
				this.Disconnect();	// 前に開いたストリームを閉じる
				if (!this.device.TryOpen(out this.stream))
				{
					builder.AppendLine("デバイスがオープンできません.");

					return;
				}
				
			}
			finally
			{
				this.OnDeviceMessage(new DeviceMessageEventArgs(builder.ToString()));
			}
		}
		
		/// <summary>
		/// デバイスの切断
		/// </summary>
		public void Disconnect()
		{
			// Calling it when nothing is open just sets stream to null.
			if (this.stream != null) this.stream.Close();
			this.stream = null;
		}

		/// <summary>
		/// Pro基盤上のメモリから受信する。
		/// </summary>
		public void ReadStart()
		{
			// The flag is set before the first read is queued so that ReadCompleted re-arms the
			// chain; ReadStop only clears it, so the read already pending still completes and is
			// delivered.
			this.reading = true;
			this.BeginAsyncRead(); //Pro基盤上のメモリから受信
		}
		/// <summary>
		/// ReadStart()の受信の停止。
		/// </summary>
		public void ReadStop()
		{
			this.reading = false;
		}

		/// <summary>
		/// 2次元配列を１次元化したデータをデバイス送信、及び送信・受信イベントを発生させる。
		/// </summary>
		/// <param name="data">2次元配列を１次元化したデータ(10進数、ID、明るさ値、音量値、ダウンカウンタ)</param>
		public void Transfer(byte[] data)
		{
			// Each byte of data becomes its own report, and unless ReadStart is active the call
			// blocks until the completion report arrives.
			this.WriteData(data);

		}

        /// <summary>
		/// 実行するプログラムの読み込みコマンド送信(MCU実行)
		/// </summary>
		public void Execute()
        {
            this.WriteData(CMD_EXEC);
        }
        public void SoundExecute()
        {
            this.WriteData(CMD_EXEC_S);
        }

        /// <summary>
        /// 実行するプログラムの読み込みコマンド送信(MCU切り替え)
        /// </summary>
        public void ProLoad()
		{

			this.WriteData(CMD_LOAD);
		}

		/// <summary>
		/// データをデバイスに書き込む
		/// </summary>
		/// <param name="value">送信データ</param>
		void WriteData(byte[] value) {

			// Device receive TESTER.exe → HIDデバイス
			for (var i = 0; i < value.Length; i++)
			{
				// A fresh buffer per byte; index 0 is the HID report id (0 when the device uses
				// none) and the payload byte sits at index 1. Example: data {5, 9} writes two
				// reports, [0,5,0,…] and [0,9,0,…].
				var buffer = new byte[device.MaxOutputReportLength];
				buffer[0] = 0x00;   // これがないとダメ
				buffer[1] = value[i];
				stream.Write(buffer, 0, device.MaxOutputReportLength);	// HIDデバイスに書く
                // The event receives the whole padded report that was written, not only the
                // payload byte.
                OnDataSend(new DeviceDataEventArgs(buffer));
            }

            // OnDataRecieved → TESTER.exeメソッド
            //  Device send   HIDデバイス → TESTER.exe
            if (this.reading) return;   // 受け取らない
            // Blocks the caller, reading report after report; zero-length reads are ignored, and
            // each report is raised as DataRecieved before the completion check, so the completion
            // report itself is delivered too.
            while(true){
                var report = new byte[device.MaxInputReportLength];
                var length = stream.Read(report, 0, report.Length);
                if (length > 0)
                {
                    var transaction_complete = report.SequenceEqual(COMPLETED);
                    this.OnDataRecieved(new DeviceDataEventArgs(report));

                    if (transaction_complete)
                    {
                        this.OnTransferCompleted(EventArgs.Empty);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 非同期で HID デバイスからのデータ受信　※止まらない。動いてる状態。
        /// </summary>
        void BeginAsyncRead()
		{
			// A new buffer for every read, passed as the async state, so a callback's data is not
			// overwritten by the next queued read.
			var buffer = new byte[this.device.MaxInputReportLength];
			this.stream.BeginRead(buffer, 0, this.device.MaxInputReportLength, this.ReadCompleted, buffer);
		}
		/// <summary>
		/// 非同期で HID デバイスからのデータ受信
		/// </summary>
		void ReadCompleted(IAsyncResult iResult)
		{   
			var data = (byte[])iResult.AsyncState;      // 受信データ
			try{
				// Any exception here, including from EndRead, skips the re-arm below, so the read
				// chain ends after DeviceError is raised.
				var length = this.stream.EndRead(iResult);  

				if (length > 0)
				{
					// Send waits until the handlers have run on the context thread, so each report
					// is handled before the next read is queued.
					this.context.Send(s =>
					{
						var transaction_complete = data.SequenceEqual(this.COMPLETED);
						this.OnDataRecieved(new DeviceDataEventArgs(data));
						if (transaction_complete)
						{
							this.OnTransferCompleted(EventArgs.Empty);
						}
					}, null);
				}
				
				
				// Keeps the chain going: each completion starts exactly one new read while reading
				// is still true.
				if (this.reading)
				{
					this.BeginAsyncRead();
				}
				
			}
			catch (Exception ex) when (!(ex is ThreadAbortException)){	// Mono が終了時に中断するスレッドは止める
				// ThreadAbortException is excluded by the filter and propagates; every other
				// failure is raised as DeviceError on the captured context.
				this.context.Send(s =>
				{
					this.OnDeviceError(new DeviceErrorEventArgs(ex));
				}, null);
			}
		}

		#region イベントハンドラ呼び出し
		/// <summary>
		/// Each On method raises its event only when a handler is attached; being virtual, a
		/// derived class can intercept it.
		/// </summary>
		protected virtual void OnDeviceMessage(DeviceMessageEventArgs e)
		{
			if (DeviceMessage != null) DeviceMessage(this, e);
		}

		protected virtual void OnDeviceError(DeviceErrorEventArgs e)
		{
			if (DeviceError != null) DeviceError(this, e);
		}

		protected virtual void OnTransferCompleted(EventArgs e)
		{
			if (TransferCompleted != null) TransferCompleted(this, e);
		}

		protected virtual void OnDeviceArrived(EventArgs e)
		{
			if (DeviceArrived != null) DeviceArrived(this, e);
		}

		protected virtual void OnDeviceRemoved(EventArgs e)
		{
			if (DeviceRemoved != null) DeviceRemoved(this, e);
		}

		protected virtual void OnDataRecieved(DeviceDataEventArgs e)
		{
			if (DataRecieved != null) DataRecieved(this, e);
		}

		protected virtual void OnDataSend(DeviceDataEventArgs e)
		{
			if (DataSend != null) DataSend(this, e);
		}
		#endregion
		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		    // The stream is closed and notifications are unregistered only on an explicit Dispose;
		    // during finalization the native window's own finalizer unregisters instead.
		    if (disposing && components != null)
		    {
		        components.Dispose();
		    }
		    if (disposing)
		    {
		        this.Disconnect();
		        this.window.UnregisterHandle();
		    }
		    base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
		    components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
