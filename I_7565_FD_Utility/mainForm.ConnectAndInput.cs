/*
 * Runs the connect and disconnect toolbar and the receive and send panels of a form that drives
 * two CAN FD ports. Connecting closes any open device and shows the connect dialog modally. It
 * then sets toolbar and panel visibility from SelectedDeviceOpen, PortEnable_P1/P2 and the bus
 * monitoring flags. For each enabled port it resets the grids and counters and starts one receive
 * and one transmit background thread. Disconnecting aborts those four threads before closing the
 * device. The rest is input handling: hex ID boxes are filtered, clamped and zero-padded, the DLC
 * list follows the FD flag, a send-grid row click loads a stored frame back into the editors, and
 * port 1's Add handler parses the editors into CAN1TxFrame and appends a grid row.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using CAN_FD_Net;

namespace I_7565_FD_Utility
{
	public partial class mainForm
	{
		/// <summary>
		/// Any open device is closed first, so the connect dialog always starts with no device held
		/// by this form. The port reset further down depends only on PortEnable_P1/P2, not on
		/// whether the dialog opened the device.
		/// </summary>
		private void tspConnect_Click(object sender, System.EventArgs e)
		{	
			// Close Device
			if( SelectedDeviceOpen == true )
			{
				CAN_FD.CANFD_CloseDevice( CANFD_DEVID );
				SelectedDeviceOpen = false;
			}
			
			// ShowDialog blocks until the dialog closes. SelectedDeviceOpen was set false just
			// above, so the test below only sees true if something run while the dialog was open
			// set it.
			frmConnect = new frmConnect();
			frmConnect.Owner = this;
			frmConnect.ShowDialog();

			if( SelectedDeviceOpen == true )
			{
				tspConnect.Enabled = false;
				tspDisconnect.Enabled = true;
				tspModuleConfig.Enabled = true;
				
				// A port's receive group shows whenever the port is enabled. Its send group is
				// hidden while that port's bus monitoring flag is set.
				if( PortEnable_P1 )
				{
					grpRecvMsg_P1.Visible = true;
					
					if ( BusMonitoringMode_P1 )
						grpSendMsg_P1.Visible = false;
					else
						grpSendMsg_P1.Visible = true;
				}
				else
				{
					grpRecvMsg_P1.Visible = false;
					grpSendMsg_P1.Visible = false;
				}
				
				if( PortEnable_P2 )
				{
					grpRecvMsg_P2.Visible = true;
					
					if ( BusMonitoringMode_P2 )
						grpSendMsg_P2.Visible = false;
					else
						grpSendMsg_P2.Visible = true;
				}
				else
				{
					grpRecvMsg_P2.Visible = false;
					grpSendMsg_P2.Visible = false;
				}
				
				tsploadConfiguration.Enabled = true;
				tspsaveConfiguration.Enabled = true;
				tspsaveReceivedData.Enabled = true;
				
				// While connected, tmrModuleAlive ticks every 500 ms; the other branch stops it.
				tmrModuleAlive.Interval = 500;
				tmrModuleAlive.Enabled = true;
			}
			else
			{
				tspConnect.Enabled = true;
				tspDisconnect.Enabled = false;
				tspModuleConfig.Enabled = false;

				grpSendMsg_P1.Visible = false;
				grpRecvMsg_P1.Visible = false;

				grpSendMsg_P2.Visible = false;
				grpRecvMsg_P2.Visible = false;

				tsploadConfiguration.Enabled = false;
				tspsaveConfiguration.Enabled = false;
				tspsaveReceivedData.Enabled = false;

				tmrModuleAlive.Enabled = false;
			}
			Thread.Sleep( 100 );

			if( PortEnable_P1 )
			{
				// Port 1 is reset: grids unbound, autoscroll on, count and buffer cleared. RxPause
				// is forced true first because the pause handler toggles it, so the call leaves
				// reception running and the button reading "Rx Pause".
				SetCANRxGrid_DataSource( 1, null );	
				chkRecvMsg_P1_Scroll.Checked = true;
				rdoRecvMsg_P1_ScrollMode.Checked = true;
				btnRecvMsg_P1_Clear_Click( null, null );
				ThreadFlag_C1Rx_RxPause = true;
				btnRecvMsg_P1_RxPause_Click( null, null );
				
				SetCANTxGrid_DataSource( 1, null );
				SetCANTxDGV_Initialize( 1, true );
				SetCANTx_SendBtnText( 1, "Send" );
				SetCANTx_HWSendBtnText( 1, "HWSend" );
				btnSendMsg_P1_ClrCnt_Click( null, null );

				// RecordFlag_C1Rx is set to a known value before the record handler runs, the same
				// pattern as RxPause above.
				RecordFlag_C1Rx = true;
				btnRecordData_P1_Click( null, null );

				// On the first connect these thread fields are still null, so Abort throws
				// NullReferenceException and the empty catch swallows it. On later connects this
				// stops the previous session's threads before new ones replace them.
				try
				{
					Thread_C1Rx_RTimeDataToDGV.Abort();
				}
				catch{ ; }
				try
				{
					Thread_C1Tx_DGVDataToCAN.Abort();
				}
				catch{ ; }

				// The anonymous delegates read CANFD_DEVID through this form when the thread runs,
				// not when it is created. IsBackground keeps the workers from holding the process
				// open after the form closes.
				Thread_C1Rx_RTimeDataToDGV = new Thread( delegate () { ReadCANRxData( CANFD_DEVID, 1, true ); } );
				Thread_C1Rx_RTimeDataToDGV.Priority = ThreadPriority.Normal;
				Thread_C1Rx_RTimeDataToDGV.IsBackground = true;
				Thread_C1Rx_RTimeDataToDGV.Start();
													
				Thread_C1Tx_DGVDataToCAN = new Thread( delegate () { WriteCANTxData( CANFD_DEVID, 1 ); } );
				Thread_C1Tx_DGVDataToCAN.Priority = ThreadPriority.Normal;
				Thread_C1Tx_DGVDataToCAN.IsBackground = true;
				Thread_C1Tx_DGVDataToCAN.Start();
			}
			
			if( PortEnable_P2 )
			{
				SetCANRxGrid_DataSource( 2, null );
				chkRecvMsg_P2_Scroll.Checked = true;
				rdoRecvMsg_P2_ScrollMode.Checked = true;
				btnRecvMsg_P2_Clear_Click( null, null );
				ThreadFlag_C2Rx_RxPause = true;
				btnRecvMsg_P2_RxPause_Click( null, null );
				
				SetCANTxGrid_DataSource( 2, null );
				SetCANTxDGV_Initialize( 2, true );
				SetCANTx_SendBtnText( 2, "Send" );
				SetCANTx_HWSendBtnText( 2, "HWSend" );
				btnSendMsg_P2_ClrCnt_Click( null, null );

				RecordFlag_C2Rx = true;
				btnRecordData_P2_Click( null, null );

				try
				{
					Thread_C2Rx_RTimeDataToDGV.Abort();
				}
				catch{ ; }
				try
				{
					Thread_C2Tx_DGVDataToCAN.Abort();
				}
				catch{ ; }

				Thread_C2Rx_RTimeDataToDGV = new Thread( delegate () { ReadCANRxData( CANFD_DEVID, 2, true ); } );
				Thread_C2Rx_RTimeDataToDGV.Priority = ThreadPriority.Normal;
				Thread_C2Rx_RTimeDataToDGV.IsBackground = true;
				Thread_C2Rx_RTimeDataToDGV.Start();
													
				Thread_C2Tx_DGVDataToCAN = new Thread( delegate () { WriteCANTxData( CANFD_DEVID, 2 ); } );
				Thread_C2Tx_DGVDataToCAN.Priority = ThreadPriority.Normal;
				Thread_C2Tx_DGVDataToCAN.IsBackground = true;
				Thread_C2Tx_DGVDataToCAN.Start();
			}
			// Called with null arguments only to refresh the status-bar labels for the tab now
			// selected.
			tabCtl_CANPort_SelectedIndexChanged( null, null );
		}
	
		// Disconnect Hardware
		public void tspDisconnect_Click(object sender, System.EventArgs e)
		{
			// The four workers are aborted before CANFD_CloseDevice is called. A thread field that
			// was never started is null and just lands in the empty catch.
			try
			{
				Thread_C1Rx_RTimeDataToDGV.Abort();
			}
			catch{ ; }
			try
			{
				Thread_C2Rx_RTimeDataToDGV.Abort();
			}
			catch{ ; }
			try
			{
				Thread_C1Tx_DGVDataToCAN.Abort();
			}
			catch{ ; }
			try
			{
				Thread_C2Tx_DGVDataToCAN.Abort();
			}
			catch{ ; }

			// Close Device
			if( SelectedDeviceOpen == true )
			{
				CAN_FD.CANFD_CloseDevice( CANFD_DEVID );
				SelectedDeviceOpen = false;
			}		
			
			grpSendMsg_P1.Visible = false;
			grpRecvMsg_P1.Visible = false;

			grpSendMsg_P2.Visible = false;
			grpRecvMsg_P2.Visible = false;

			if( SelectedDeviceOpen == true )
			{
				tspConnect.Enabled = false;
				tspDisconnect.Enabled = true;
				tsploadConfiguration.Enabled = true;
				tspsaveConfiguration.Enabled = true;
				tspsaveReceivedData.Enabled = true;
				tspModuleConfig.Enabled = true;
				
				tmrModuleAlive.Enabled = true;
			}
			else
			{
				tspConnect.Enabled = true;
				tspDisconnect.Enabled = false;
				tsploadConfiguration.Enabled = false;
				tspsaveConfiguration.Enabled = false;
				tspsaveReceivedData.Enabled = false;
				tspModuleConfig.Enabled = false;
				
				tmrModuleAlive.Enabled = false;
			}

			// The child forms are closed so they cannot act on the closed device. Closing, unlike
			// disposing, a form that is shown modally also enables this window again.
			if( frmModuleConfig != null )
			{
				frmModuleConfig.Close();
			}
			
			if( frmAboutBox != null )
			{
				frmAboutBox.Close();
			}

			// The status bar now shows "Disable" because the device flag is false. Both record
			// handlers are then run from RecordFlag true, as in the connect path.
			tabCtl_CANPort_SelectedIndexChanged( null, null );
			RecordFlag_C1Rx = true;
			RecordFlag_C2Rx = true;
			btnRecordData_P1_Click( null, null );
			btnRecordData_P2_Click( null, null );
		}
		
		private void tabCtl_CANPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tabs are matched by their Name key. Any other selected tab leaves the labels as they
			// were. Baud rates are divided by 1000.0 and shown with three decimals: 500000 and
			// 2000000 show as "BR: 500.000/2000.000 kbps".
			if ( tabCtl_CANPort.SelectedTab == tabCtl_CANPort.TabPages[ "tabPage1" ] )
			{
				if( SelectedDeviceOpen == true )
				{
					if( this.PortEnable_P1 == true )
					{
						tsslabel_PortStatus.Text = "PortStatus: Enable";
						tsslabel_Baudrate.Text = string.Format( "BR: {0:0.000}/{1:0.000} kbps", 
																( this.ArbitrationBaudRate_P1 / 1000.0 ), 
																( this.DataPhaseBaudRate_P1 / 1000.0) );
					}
					else
					{
						tsslabel_PortStatus.Text = "PortStatus: Disable";
						tsslabel_Baudrate.Text = string.Format( "BR: ??/?? kbps");
					}
				}
				else
				{
					tsslabel_PortStatus.Text = "PortStatus: Disable";
					tsslabel_Baudrate.Text = string.Format( "BR: ??/?? kbps" );
				}
			}
			else if ( tabCtl_CANPort.SelectedTab == tabCtl_CANPort.TabPages[ "tabPage2" ] )
			{
				if( SelectedDeviceOpen == true )
				{
					if( this.PortEnable_P2 == true )
					{
						tsslabel_PortStatus.Text = "PortStatus: Enable";
						tsslabel_Baudrate.Text = string.Format( "BR: {0:0.000}/{1:0.000} kbps", 
																( this.ArbitrationBaudRate_P2 / 1000.0 ), 
																( this.DataPhaseBaudRate_P2 / 1000.0) );
					}
					else
					{
						tsslabel_PortStatus.Text = "PortStatus: Disable";
						tsslabel_Baudrate.Text = string.Format( "BR: ??/?? kbps" );
					}
				}
				else
				{
					tsslabel_PortStatus.Text = "PortStatus: Disable";
					tsslabel_Baudrate.Text = string.Format( "BR: ??/?? kbps" );
				}
			}
		}

		/****************************************************************************************
		*	運作函數 for Port 1
		*/
		private void btnRecvMsg_P1_Clear_Click(object sender, System.EventArgs e)
		{
			// The grid is not touched here; ThreadFlag_C1Rx_ClearDGV is raised instead. The
			// counter, its label and the device's port-1 receive buffer are reset directly.
			ThreadFlag_C1Rx_ClearDGV = true;
			CAN1_RecvCnt = 0;
			SetCANRx_RecvCnt( 1, CAN1_RecvCnt );
			CAN_FD.CANFD_ClearCANRxBuf( CANFD_DEVID, 1 );
		}

		/****************************************************************************************
		*	運作函數 for Port 2
		*/
		private void btnRecvMsg_P2_Clear_Click(object sender, System.EventArgs e)
		{
			ThreadFlag_C2Rx_ClearDGV = true;
			CAN2_RecvCnt = 0;
			SetCANRx_RecvCnt( 2, CAN2_RecvCnt );
			CAN_FD.CANFD_ClearCANRxBuf( CANFD_DEVID, 2 );
		}

		private void btnRecvMsg_P1_RxPause_Click(object sender, System.EventArgs e)
		{
			// This toggles rather than reading a control, so callers that need a given state set
			// the flag to the opposite first. The button text names what the next click will do.
			ThreadFlag_C1Rx_RxPause = !ThreadFlag_C1Rx_RxPause;
			
			if( ThreadFlag_C1Rx_RxPause == true )
				btnRecvMsg_P1_RxPause.Text = "Rx Start";
			else
				btnRecvMsg_P1_RxPause.Text = "Rx Pause";
		}

		/****************************************************************************************
		*	運作函數 for Port 2
		*/
		private void btnRecvMsg_P2_RxPause_Click(object sender, System.EventArgs e)
		{
			ThreadFlag_C2Rx_RxPause = !ThreadFlag_C2Rx_RxPause;
			
			if( ThreadFlag_C2Rx_RxPause == true )
				btnRecvMsg_P2_RxPause.Text = "Rx Start";
			else
				btnRecvMsg_P2_RxPause.Text = "Rx Pause";
		}

		private void chkRecvMsg_P1_Scroll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Flips the flag on each CheckedChanged instead of copying Checked.
			ThreadFlag_C1Rx_Scrolling = !ThreadFlag_C1Rx_Scrolling;
		}

		private void chkRecvMsg_P2_Scroll_CheckedChanged(object sender, System.EventArgs e)
		{
			ThreadFlag_C2Rx_Scrolling = !ThreadFlag_C2Rx_Scrolling;
		}

		private void cboSendMsg_P1_Mode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			uint utemp;

			// The current hex ID is re-padded to 3 digits for index 0 or 8 for the other mode.
			// MaxLength limits typing only, so longer text set here stays until TextChanged clamps
			// it. Setting Text raises TextChanged, which uppercases and clamps: 0x12345 switched
			// to index 0 becomes "12345" and then "7FF"; "7FF" switched to the other mode becomes
			// "000007ff" and then "000007FF".
			utemp = Convert.ToUInt32( txtSendMsg_P1_ID.Text, 16 );
			
			if( cboSendMsg_P1_Mode.SelectedIndex == 0 )
			{
				txtSendMsg_P1_ID.MaxLength = 3;
				txtSendMsg_P1_ID.Text = Convert.ToString( utemp, 16 ).PadLeft( 3, '0' );
			}
			else
			{
				txtSendMsg_P1_ID.MaxLength = 8;
				txtSendMsg_P1_ID.Text = Convert.ToString( utemp, 16 ).PadLeft( 8, '0' );
			}
		}

		private void cboSendMsg_P2_Mode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			uint utemp;

			utemp = Convert.ToUInt32( txtSendMsg_P2_ID.Text, 16 );

			if( cboSendMsg_P2_Mode.SelectedIndex == 0 )
			{
				txtSendMsg_P2_ID.MaxLength = 3;
				txtSendMsg_P2_ID.Text = Convert.ToString( utemp, 16 ).PadLeft( 3, '0' );
			}
			else
			{
				txtSendMsg_P2_ID.MaxLength = 8;
				txtSendMsg_P2_ID.Text = Convert.ToString( utemp, 16 ).PadLeft( 8, '0' );
			}
		}

		/// <summary>
		/// Accepts backspace (8), 'a' to 'f' (97 to 102), 'A' to 'F' (65 to 70) and '0' to '9' (48
		/// to 57).
		/// </summary>
		private void txtSendMsg_P1_ID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting Handled drops the key, so nothing outside backspace and the listed ranges
			// reaches the box.
			char keyascii = e.KeyChar;

			if (keyascii!=(char)(8))
			{
				if (keyascii>(char)(102) || keyascii<(char)(97)) 
				{
					if (keyascii>(char)(70) || keyascii<(char)(65)) 
					{
						if (keyascii<(char)(48) || keyascii>(char)(57)) 
						{
							e.Handled=true;
						}
					}
				}
			}
		}

		private void txtSendMsg_P1_ID_TextChanged(object sender, System.EventArgs e)
		{
			uint utemp;
			
			// Empty text, as after deleting every digit, skips the parse. Index 0 caps at 0x7FF
			// (11 bits) and other modes at 0x1FFFFFFF (29 bits): typing "FFFFFFFF" parses to
			// 4294967295, so the box becomes "1FFFFFFF". Each assignment re-raises this handler,
			// which then sees an in-range value. The caret is moved to the end because replacing
			// Text moves it.
			if ( txtSendMsg_P1_ID.Text != "" )
			{
				utemp = Convert.ToUInt32( txtSendMsg_P1_ID.Text, 16 );

				if ( cboSendMsg_P1_Mode.SelectedIndex == 0 )
				{
					if ( utemp > 2047 ) // 0x000~0x7FF
					{
						txtSendMsg_P1_ID.Text = "7FF";
					}
				}
				else
				{
					if ( utemp > 536870911 )
					{
						txtSendMsg_P1_ID.Text = "1FFFFFFF";
					}
				}
			}

			txtSendMsg_P1_ID.Text = txtSendMsg_P1_ID.Text.ToUpper();
			txtSendMsg_P1_ID.SelectionStart = txtSendMsg_P1_ID.Text.Length;
		}

		private void txtSendMsg_P1_ID_Leave(object sender, System.EventArgs e)
		{
			// Zero-pads on leaving so the ID has a fixed width: "5" becomes "005" or "00000005".
			// Longer text is not cut.
			if ( cboSendMsg_P1_Mode.SelectedIndex == 0 )
			{
				txtSendMsg_P1_ID.Text = txtSendMsg_P1_ID.Text.PadLeft( 3, '0' );
			}
			else
			{
				txtSendMsg_P1_ID.Text = txtSendMsg_P1_ID.Text.PadLeft( 8, '0' );
			}
		}

		private void txtSendMsg_P2_ID_TextChanged(object sender, System.EventArgs e)
		{
			uint utemp;
			
			if ( txtSendMsg_P2_ID.Text != "" )
			{
				utemp = Convert.ToUInt32( txtSendMsg_P2_ID.Text, 16 );
			
				if ( cboSendMsg_P2_Mode.SelectedIndex == 0 )
				{
					if ( utemp > 2047 ) // 0x000~0x7FF
					{
						txtSendMsg_P2_ID.Text = "7FF";
					}
				}
				else
				{
					if ( utemp > 536870911 )
					{
						txtSendMsg_P2_ID.Text = "1FFFFFFF";
					}
				}
			}

			txtSendMsg_P2_ID.Text = txtSendMsg_P2_ID.Text.ToUpper();
			txtSendMsg_P2_ID.SelectionStart = txtSendMsg_P2_ID.Text.Length;
		}

		private void txtSendMsg_P2_ID_Leave(object sender, System.EventArgs e)
		{
			if ( cboSendMsg_P2_Mode.SelectedIndex == 0 )
			{
				txtSendMsg_P2_ID.Text = txtSendMsg_P2_ID.Text.PadLeft( 3, '0' );
			}
			else
			{
				txtSendMsg_P2_ID.Text = txtSendMsg_P2_ID.Text.PadLeft( 8, '0' );
			}
		}

		private void cboSendMsg_P1_FDF_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 offers classic CAN lengths 0 to 8. The other choice offers 16 CAN FD
			// lengths, where the list index equals the 4-bit DLC code; index 9 is 12 bytes, for
			// example. Selecting index 8, which is "8" in both lists, drops the previous choice,
			// so callers must set DLC after the FD flag.
			if ( cboSendMsg_P1_FDF.SelectedIndex == 0 )
			{
				cboSendMsg_P1_DLC.Items.Clear();
				cboSendMsg_P1_DLC.Items.Add("0");
				cboSendMsg_P1_DLC.Items.Add("1");
				cboSendMsg_P1_DLC.Items.Add("2");
				cboSendMsg_P1_DLC.Items.Add("3");
				cboSendMsg_P1_DLC.Items.Add("4");
				cboSendMsg_P1_DLC.Items.Add("5");
				cboSendMsg_P1_DLC.Items.Add("6");
				cboSendMsg_P1_DLC.Items.Add("7");
				cboSendMsg_P1_DLC.Items.Add("8");
			}
			else
			{
				cboSendMsg_P1_DLC.Items.Clear();
				cboSendMsg_P1_DLC.Items.Add("0");
				cboSendMsg_P1_DLC.Items.Add("1");
				cboSendMsg_P1_DLC.Items.Add("2");
				cboSendMsg_P1_DLC.Items.Add("3");
				cboSendMsg_P1_DLC.Items.Add("4");
				cboSendMsg_P1_DLC.Items.Add("5");
				cboSendMsg_P1_DLC.Items.Add("6");
				cboSendMsg_P1_DLC.Items.Add("7");
				cboSendMsg_P1_DLC.Items.Add("8");
				cboSendMsg_P1_DLC.Items.Add("12");
				cboSendMsg_P1_DLC.Items.Add("16");
				cboSendMsg_P1_DLC.Items.Add("20");
				cboSendMsg_P1_DLC.Items.Add("24");
				cboSendMsg_P1_DLC.Items.Add("32");
				cboSendMsg_P1_DLC.Items.Add("48");
				cboSendMsg_P1_DLC.Items.Add("64");
			}

			cboSendMsg_P1_DLC.SelectedIndex = 8;
		}

		private void cboSendMsg_P2_FDF_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( cboSendMsg_P2_FDF.SelectedIndex == 0 )
			{
				cboSendMsg_P2_DLC.Items.Clear();
				cboSendMsg_P2_DLC.Items.Add("0");
				cboSendMsg_P2_DLC.Items.Add("1");
				cboSendMsg_P2_DLC.Items.Add("2");
				cboSendMsg_P2_DLC.Items.Add("3");
				cboSendMsg_P2_DLC.Items.Add("4");
				cboSendMsg_P2_DLC.Items.Add("5");
				cboSendMsg_P2_DLC.Items.Add("6");
				cboSendMsg_P2_DLC.Items.Add("7");
				cboSendMsg_P2_DLC.Items.Add("8");
			}
			else
			{
				cboSendMsg_P2_DLC.Items.Clear();
				cboSendMsg_P2_DLC.Items.Add("0");
				cboSendMsg_P2_DLC.Items.Add("1");
				cboSendMsg_P2_DLC.Items.Add("2");
				cboSendMsg_P2_DLC.Items.Add("3");
				cboSendMsg_P2_DLC.Items.Add("4");
				cboSendMsg_P2_DLC.Items.Add("5");
				cboSendMsg_P2_DLC.Items.Add("6");
				cboSendMsg_P2_DLC.Items.Add("7");
				cboSendMsg_P2_DLC.Items.Add("8");
				cboSendMsg_P2_DLC.Items.Add("12");
				cboSendMsg_P2_DLC.Items.Add("16");
				cboSendMsg_P2_DLC.Items.Add("20");
				cboSendMsg_P2_DLC.Items.Add("24");
				cboSendMsg_P2_DLC.Items.Add("32");
				cboSendMsg_P2_DLC.Items.Add("48");
				cboSendMsg_P2_DLC.Items.Add("64");
			}
			
			cboSendMsg_P2_DLC.SelectedIndex = 8;
		}

		/// <summary>
		/// Uses the ID box filter and also lets ',' and '-' through. The Add handler splits the
		/// data on '-' only.
		/// </summary>
		private void txtSendMsg_P1_Data_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char keyascii = e.KeyChar;

			if (keyascii!=(char)(8))
			{
				if (keyascii>(char)(102) || keyascii<(char)(97)) 
				{
					if (keyascii>(char)(70) || keyascii<(char)(65)) 
					{
						if (keyascii<(char)(48) || keyascii>(char)(57)) 
						{
							if (keyascii != ',' && keyascii != '-' )
							{
								e.Handled=true;
							}
						}
					}
				}
			}
		}

		private void txtSendMsg_P1_Timer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char keyascii = e.KeyChar;

			if (keyascii!=(char)(8))
			{
				if (keyascii<(char)(48) || keyascii>(char)(57)) 
				{
					if (keyascii != '.')
						e.Handled=true;
				}
			}
		}

		/// <summary>
		/// PadLeft(1,'0') changes only an empty box, turning it into "0"; longer text is kept. The
		/// box is taken from sender rather than a field.
		/// </summary>
		private void txtSendMsg_P1_Timer_Leave(object sender, System.EventArgs e)
		{
			( (TextBox) sender ).Text = ( (TextBox) sender ).Text.PadLeft(1,'0');
		}
		
		private void btnSendMsg_P1_ClrCnt_Click(object sender, System.EventArgs e)
		{
			CAN1_SendCnt = 0;
			SetCANTx_SendCnt( 1, CAN1_SendCnt );
		}

		private void btnSendMsg_P2_ClrCnt_Click(object sender, System.EventArgs e)
		{
			CAN2_SendCnt = 0;
			SetCANTx_SendCnt( 2, CAN2_SendCnt );
		}

		private void dgvSendMsg_P1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for a header click. It is stored before the check, so
			// CAN1TxDGV_SelectedRowNo can hold -1 afterwards.
			CAN1TxDGV_SelectedRowNo = e.RowIndex;
			
			if ( CAN1TxDGV_SelectedRowNo < 0 )
			{
				return;
			}

			// Button captions follow the row's status. A row being sent offers Pause, and PAUSE
			// and HWSENDING both offer Send with HWStop. Any other value leaves the captions
			// unchanged.
			switch ( CAN1TxFrame[CAN1TxDGV_SelectedRowNo].Status )
			{
				case 0:	// NONE
					SetCANTx_SendBtnText( 1, "Send" );
                    SetCANTx_HWSendBtnText( 1, "HWSend" );
					break;

				case 1:	// SENDING
					 SetCANTx_SendBtnText( 1, "Pause" );
                    SetCANTx_HWSendBtnText( 1, "HWSend" );
					break;

				case 2:	// PAUSE
				case 3:	// HWSENDING
					 SetCANTx_SendBtnText( 1, "Send" );
                    SetCANTx_HWSendBtnText( 1, "HWStop" );
					break;

			}

			// Mode is set before the ID because the mode handler re-pads the old ID text, and the
			// ID assigned afterwards replaces that.
			if ( CAN1TxFrame[CAN1TxDGV_SelectedRowNo].MODE == 0 )
			{
				cboSendMsg_P1_Mode.SelectedIndex = 0;
				// X3 and X8 give uppercase zero-padded hex, so ID 0x1A shows as "01A".
				txtSendMsg_P1_ID.Text = String.Format( "{0:X3}", CAN1TxFrame[CAN1TxDGV_SelectedRowNo].ID );
			}
			else
			{
				cboSendMsg_P1_Mode.SelectedIndex = 1;
				txtSendMsg_P1_ID.Text = String.Format( "{0:X8}", CAN1TxFrame[CAN1TxDGV_SelectedRowNo].ID );
			}

			if ( CAN1TxFrame[CAN1TxDGV_SelectedRowNo].RTR == 0 )
				cboSendMsg_P1_RTR.SelectedIndex = 0;
			else
				cboSendMsg_P1_RTR.SelectedIndex = 1;
			
			// FDF must come before DLC: a changed FDF rebuilds the DLC list and selects index 8,
			// so a DLC set first would be lost. DLC holds a list index, which exists in the
			// rebuilt list: 0 to 15 for FD rows and 0 to 8 for classic rows.
			if ( CAN1TxFrame[CAN1TxDGV_SelectedRowNo].FDF == 0 )
				cboSendMsg_P1_FDF.SelectedIndex = 0;
			else
				cboSendMsg_P1_FDF.SelectedIndex = 1;

			cboSendMsg_P1_DLC.SelectedIndex = CAN1TxFrame[CAN1TxDGV_SelectedRowNo].DLC;
			txtSendMsg_P1_Data.Text = String.Format( "{0}", CAN1TxFrame[CAN1TxDGV_SelectedRowNo].strDATA );
			txtSendMsg_P1_Timer.Text = Convert.ToString( CAN1TxFrame[CAN1TxDGV_SelectedRowNo].Timer );
		}
		
		private void dgvSendMsg_P2_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			CAN2TxDGV_SelectedRowNo = e.RowIndex;
			
			if ( CAN2TxDGV_SelectedRowNo < 0 )
			{
				return;
			}

			switch ( CAN2TxFrame[CAN2TxDGV_SelectedRowNo].Status )
			{
				case 0:	// NONE
					SetCANTx_SendBtnText( 2, "Send" );
                    SetCANTx_HWSendBtnText( 2, "HWSend" );
					break;

				case 1:	// SENDING
					 SetCANTx_SendBtnText( 2, "Pause" );
                    SetCANTx_HWSendBtnText( 2, "HWSend" );
					break;

				case 2:	// PAUSE
				case 3:	// HWSENDING
					 SetCANTx_SendBtnText( 2, "Send" );
                    SetCANTx_HWSendBtnText( 2, "HWStop" );
					break;
			}

			if ( CAN2TxFrame[CAN2TxDGV_SelectedRowNo].MODE == 0 )
			{
				cboSendMsg_P2_Mode.SelectedIndex = 0;
				txtSendMsg_P2_ID.Text = String.Format( "{0:X3}", CAN2TxFrame[CAN2TxDGV_SelectedRowNo].ID );
			}
			else
			{
				cboSendMsg_P2_Mode.SelectedIndex = 1;
				txtSendMsg_P2_ID.Text = String.Format( "{0:X8}", CAN2TxFrame[CAN2TxDGV_SelectedRowNo].ID );
			}

			if ( CAN2TxFrame[CAN2TxDGV_SelectedRowNo].RTR == 0 )
				cboSendMsg_P2_RTR.SelectedIndex = 0;
			else
				cboSendMsg_P2_RTR.SelectedIndex = 1;
			
			if ( CAN2TxFrame[CAN2TxDGV_SelectedRowNo].FDF == 0 )
				cboSendMsg_P2_FDF.SelectedIndex = 0;
			else
				cboSendMsg_P2_FDF.SelectedIndex = 1;

			cboSendMsg_P2_DLC.SelectedIndex = CAN2TxFrame[CAN2TxDGV_SelectedRowNo].DLC;
			txtSendMsg_P2_Data.Text = String.Format( "{0}", CAN2TxFrame[CAN2TxDGV_SelectedRowNo].strDATA );
			txtSendMsg_P2_Timer.Text = Convert.ToString( CAN2TxFrame[CAN2TxDGV_SelectedRowNo].Timer );
		}

		private void btnSendMsg_P1_Add_Click(object sender, System.EventArgs e)
		{
			int i, iLen;
			string[] strD;

			try 
			{
				// When the grid is full the click does nothing and shows no message. The
				// CAN1TxFrame slot is written field by field, so an exception partway through
				// leaves the earlier fields updated and adds no grid row.
				if ( CAN1TxDGV_RowNo < MaxSuppCANTxCmdNum )	// Fix to 20 items
				{
					CAN1TxFrame[CAN1TxDGV_RowNo].MODE = (byte)cboSendMsg_P1_Mode.SelectedIndex;
					CAN1TxFrame[CAN1TxDGV_RowNo].ID = Convert.ToUInt32( txtSendMsg_P1_ID.Text, 16 );
					CAN1TxFrame[CAN1TxDGV_RowNo].RTR = (byte)cboSendMsg_P1_RTR.SelectedIndex;
					CAN1TxFrame[CAN1TxDGV_RowNo].FDF = (byte)cboSendMsg_P1_FDF.SelectedIndex;
					CAN1TxFrame[CAN1TxDGV_RowNo].DLC = (byte)cboSendMsg_P1_DLC.SelectedIndex;	// Not DLC_Value
					// strDLC keeps the byte count as shown, e.g. "12" for index 9. It also sets
					// how many bytes strDATA shows.
					CAN1TxFrame[CAN1TxDGV_RowNo].strDLC = cboSendMsg_P1_DLC.Text;

					// Each '-' separated token is parsed as one hex byte, with at most 64 bytes:
					// "11-22-3" gives 0x11, 0x22, 0x03. An empty box splits into one empty token
					// and a token above FF overflows; both throw and end in the message box.
					strD = txtSendMsg_P1_Data.Text.Split('-');
					
					iLen = ( strD.Length > 64 )? 64 : strD.Length;
					CAN1TxFrame[CAN1TxDGV_RowNo].strDATA = "";
					
					for ( i = 0; i < iLen; i++ )
					{
						CAN1TxFrame[CAN1TxDGV_RowNo].DATA[i] = Convert.ToByte( strD[i], 16 );
					}
					// The DATA array belongs to the slot and is reused, so bytes past the typed
					// ones are zeroed to drop the previous frame's values.
					Array.Clear( CAN1TxFrame[CAN1TxDGV_RowNo].DATA, iLen, 64 - iLen );
					
					// The shown length comes from strDLC, not from the number of bytes typed. With
					// DLC "12" and input "11-22", bytes 2 to 11 are 00, cleared above.
					// BitConverter writes "11-22-..." with the same '-' separator the parser
					// splits on, so the cell click can load strDATA back into the textbox.
					CAN1TxFrame[CAN1TxDGV_RowNo].strDATA = 
						BitConverter.ToString( CAN1TxFrame[CAN1TxDGV_RowNo].DATA, 0, Convert.ToInt32( CAN1TxFrame[CAN1TxDGV_RowNo].strDLC ) );

					CAN1TxFrame[CAN1TxDGV_RowNo].Timer = Convert.ToDouble( txtSendMsg_P1_Timer.Text );
					
					// 太頻繁的傳輸會導致停止, 所以加上這個判斷, Added 20191126, Edited 20200225
					if ( CAN1TxFrame[CAN1TxDGV_RowNo].Timer != 0 &&  CAN1TxFrame[CAN1TxDGV_RowNo].Timer < 0.1 )
					{
						// A non-zero period below 0.1, negatives included, is raised: 0.05 and -1
						// both store 0.1, while 0 is kept.
						CAN1TxFrame[CAN1TxDGV_RowNo].Timer = 0.1;
					}
					
					// Each new row starts as NONE, which matches the Status text placed in the row
					// array below.
					CAN1TxFrame[CAN1TxDGV_RowNo].Status = (int)CANTxStatus.NONE;

					string strID;

					if ( CAN1TxFrame[CAN1TxDGV_RowNo].MODE == 0 )
						strID = String.Format( "{0:X3}", CAN1TxFrame[CAN1TxDGV_RowNo].ID );
					else
						strID = String.Format( "{0:X8}", CAN1TxFrame[CAN1TxDGV_RowNo].ID );

					// The values go to AddCANTxGrid_RowData in grid column order. The ID uses the
					// same 3- or 8-digit uppercase form as the ID box.
					object[] objData;
					objData = new object[9] { 
												Convert.ToUInt32(CAN1TxDGV_RowNo),		// No
												CAN1TxFrame[CAN1TxDGV_RowNo].MODE,		// Mode
												strID,									// ID
												CAN1TxFrame[CAN1TxDGV_RowNo].RTR,		// RTR
												CAN1TxFrame[CAN1TxDGV_RowNo].FDF,		// FDF
												CAN1TxFrame[CAN1TxDGV_RowNo].strDLC,	// DLC
												CAN1TxFrame[CAN1TxDGV_RowNo].strDATA,	// Data
												Convert.ToString( CAN1TxFrame[CAN1TxDGV_RowNo].Timer ),	// Timer
												Convert.ToString( CANTxStatus.NONE )	// Status
											};
					
					AddCANTxGrid_RowData( 1, objData );
				}
			}
			catch( Exception ex )
			{   
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
			
			// When the grid holds exactly one row, that row becomes the selected one without a
			// click, the same value CellClick would set.
			if ( dgvSendMsg_P1.RowCount == 1 )
			{
				CAN1TxDGV_SelectedRowNo = 0;
			}
		}
	}
}
