/*
 * Extends the serial port class to talk to a BLE adapter with text commands. Scan turns on search
 * mode, sends $SCAN and waits five seconds while Incoming_Handler collects device names. Connect
 * turns search mode off, so later data goes to the base handler. Search_enable is the switch these
 * methods share, and it decides how every incoming chunk is treated.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Server
{
    //*********************************************************
    //
    // Class BLE
    //
    //*********************************************************
    public class BLE : ComPort
    {
        //*********************************************************
        //
        // BLE constants
        //
        //*********************************************************
        #region BLE constants

        public const string BLE_JAVASCRIPT_BAT_FILE = "C:/RenbeLio/Robotools/Project/Files/Robotools Ble/synodor_ble_service.bat";
        public const string BLE_FIXED_COMPORT       = "COM101";

        #endregion BLE constants

        /// <summary>
        /// When true, incoming data is parsed as scan results instead of passed to the base
        /// handler; Scan sets it and Connect clears it.
        /// </summary>
        public                   bool                    Search_enable;
        /// <summary>
        /// Replaced as a whole rather than edited, so a caller holding an earlier list never sees
        /// it change.
        /// </summary>
        public                   List<string>            Robot_ble_list;

        //*********************************************************
        //
        // BLE constructor
        //
        //*********************************************************
        public BLE(AutoResetEvent incoming_byte_auto_reset_event) : base(incoming_byte_auto_reset_event)
        {
            Robot_ble_list        = new List<string>();
            Search_enable         = false;
        }

        // ******************************************************
        //
        // Incoming_Handler
        //
        // ******************************************************
        public override void Incoming_Handler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (Search_enable)
                {
                    // Works on a copy and swaps it in at the end.
                    var robot_ble_list = new List<string>(Robot_ble_list);
                    var serial      = (SerialPort)sender;
                    var ble_devices   = serial.ReadExisting();
                    foreach (var dev in ble_devices.Split(new char[] { ',' }).ToList())
                    {
                        try
                        {
                            // Takes six characters starting at the first "Mo"; a piece without it,
                            // or too short after it, throws, and the inner catch drops just that
                            // piece. E.g. "xx Mo1234 yy" yields "Mo1234".
                            string ble_device = dev.Substring(dev.IndexOf("Mo"), 6);
                            // Skips names already found and any name containing "??".
                            if ((ble_device != null) && (!robot_ble_list.Contains(ble_device) && (!ble_device.Contains("??"))))
                            {
                                robot_ble_list.Add(ble_device);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Robot_ble_list = robot_ble_list.Distinct().ToList();
                }
                else base.Incoming_Handler(sender, e);
            }
            catch (Exception Ex) { Manager.Catch_exception(Ex, "Incoming_Handler", 63); }
        } // End of Incoming_Handler

        // ******************************************************
        //
        // Scan
        //
        // ******************************************************
        public List<string> Scan()
        {
            try
            {
                // Cleared before search is enabled, so names from a previous scan are not
                // returned.
                Robot_ble_list = new List<string>();
                Search_enable = true;
                var bbytes = new Byte[6];
                // Six-byte buffer: the five ASCII characters of $SCAN followed by the zero byte
                // left from array initialization.
                System.Text.Encoding.ASCII.GetBytes("$SCAN", 0, 5, bbytes, 0);
                Try_open();
                Write(bbytes, 0, 6);
                // Blocks the caller five seconds while the handler fills the list; the result is
                // whatever arrived in that window, and Search_enable stays on afterwards.
                Thread.Sleep(5000);
            }
            catch (Exception Ex) { Manager.Catch_exception(Ex, "Scan", 82); }
            return Robot_ble_list;
        } // End of Scan

        // ******************************************************
        //
        // Connect
        //
        // ******************************************************
        public override void Connect(string robot_name)
        {
            // Turned off first so data on the new connection reaches the base handler.
            Search_enable = false;
            var bbytes    = System.Text.Encoding.ASCII.GetBytes("$CONNECT " + robot_name);
            Write(bbytes, 0, bbytes.Length);
            Thread.Sleep(50);
        } // End of Connect

        // ******************************************************
        //
        // Disconnect
        //
        // ******************************************************
        public void Disconnect()
        {
            var bbytes = System.Text.Encoding.ASCII.GetBytes("$DISCONNECT");
            Write(bbytes, 0, bbytes.Length);
        } // End of Disconnect

        // ******************************************************
        //
        // Terminate
        //
        // ******************************************************
        public void Terminate()
        {
            var bbytes = System.Text.Encoding.ASCII.GetBytes("$TERMINATE");
            Write(bbytes, 0, bbytes.Length);
        } // End of Terminate
    } // End of Class BLE
} // End of Namespace
