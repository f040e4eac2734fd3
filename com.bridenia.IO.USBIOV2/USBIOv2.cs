using System;
using System.Collections.Generic;
using UsbLibrary;
using System.Threading;

namespace com.bridenia.IO.USBIOV2 {
    public class USBIOv2 {
        private static int pid = 0, vid = 0, usbioVersion = 1, isOutInSupport = 1;
        private bool canUse;
        private static bool isDoubleSendCheckInOutInNotSupport = false;
        private byte[] versionAdditon = { 0x00, 0x00, 0x01};
        private static bool isBitReverse = false;
        private static int checkCounter = 4; // USBIO疎通チェック用カウンタ
        public  int UsbioVersion{
            get {
                return usbioVersion;
            }
        }
        public string UsbioName {
            get {
                return usbioName;
            }
        }
        public bool CanUse {
            get {
                return canUse;
            }
        }

        // アクティブローのときはfalse, アクティブハイのときはtrue
        public bool IsBitReverse {
            get {
                return isBitReverse;
            }
            set {
                isBitReverse = value;
            }
        }
        // IN/OUT非サポート機器への二重送信付きOUTをチェックするか?
        public bool IsDoubleSendCheckInOutInNotSupport {
            get {
                return isDoubleSendCheckInOutInNotSupport;
            }
            set {
                isDoubleSendCheckInOutInNotSupport = value;
            }
        }

        // USBIO 判定用のPID VID 機器名称群
        private const string USBIO_MORPHY = "USB-IO (Morphy)";
        private const string USBIO_KM2NET = "USB-IO (KM2NET)";
        private const string USBIO_TECHNOKIT = "USB-IO (TECHNOKIT)";
        private const string USBIO_2 = "USB-IO2.0";
        private const string USBIO_2AKI = "USB-IO2.0 (AKI)";
        private const string USBIO_FSIO = "USB-FSIO (KIT)";
        private const string USBIO_FSIO3 = "USB-FSIO30";
        private const string USBIO_MORPHY_VID = "0BFE";
        private const string USBIO_KM2NET_VID = "1352";
        private const string USBIO_TECHNOKIT_VID = "12ED";
        private const string USBIO_MORPHY_PID = "1003";
        private const string USBIO_KM2NET_PID = "0100";
        private const string USBIO_TECHNOKIT_PID = "1003";
        private const string USBIO_2_PID = "0120";
        private const string USBIO_2AKI_PID = "0121";
        private const string USBIO_FSIO_PID = "0110";
        private const string USBIO_FSIO3_PID = "0111";
        private const int USBIO_VERSION1 = 0x01;
        private const int USBIO_VERSION2 = 0x02;
        private const int OUT_IN_SUPPORTED = 0x01;
        private const int OUT_IN_NOT_SUPPORTED = 0x00;
        private Dictionary<string, string> vidpidNameDictionary = new Dictionary<string, string>();
        private Dictionary<string, int> vidpidUsbioVersionDictionary = new Dictionary<string, int>();
        private Dictionary<string, int> outInSupportDictionary = new Dictionary<string, int>();
        private string usbioName = "";
        private string vidpidString = ""; 

        public USBIOv2() {
            vidpidNameDictionary[USBIO_MORPHY_VID + USBIO_MORPHY_PID] = USBIO_MORPHY;
            vidpidNameDictionary[USBIO_TECHNOKIT_VID + USBIO_TECHNOKIT_PID] = USBIO_TECHNOKIT;
            vidpidNameDictionary[USBIO_KM2NET_VID + USBIO_KM2NET_PID] = USBIO_KM2NET;
            vidpidNameDictionary[USBIO_KM2NET_VID + USBIO_2_PID] = USBIO_2;
            vidpidNameDictionary[USBIO_KM2NET_VID + USBIO_2AKI_PID] = USBIO_2AKI;
            vidpidNameDictionary[USBIO_KM2NET_VID + USBIO_FSIO_PID] = USBIO_FSIO;
            vidpidNameDictionary[USBIO_KM2NET_VID + USBIO_FSIO3_PID] = USBIO_FSIO3;

            vidpidUsbioVersionDictionary[USBIO_MORPHY_VID + USBIO_MORPHY_PID] = USBIO_VERSION1;
            vidpidUsbioVersionDictionary[USBIO_TECHNOKIT_VID + USBIO_TECHNOKIT_PID] = USBIO_VERSION1;
            vidpidUsbioVersionDictionary[USBIO_KM2NET_VID + USBIO_KM2NET_PID] = USBIO_VERSION1;
            vidpidUsbioVersionDictionary[USBIO_KM2NET_VID + USBIO_2_PID] = USBIO_VERSION2;
            vidpidUsbioVersionDictionary[USBIO_KM2NET_VID + USBIO_2AKI_PID] = USBIO_VERSION2;
            vidpidUsbioVersionDictionary[USBIO_KM2NET_VID + USBIO_FSIO_PID] = USBIO_VERSION2;
            vidpidUsbioVersionDictionary[USBIO_KM2NET_VID + USBIO_FSIO3_PID] = USBIO_VERSION2;

            outInSupportDictionary[USBIO_MORPHY_VID + USBIO_MORPHY_PID] = OUT_IN_SUPPORTED;
            outInSupportDictionary[USBIO_TECHNOKIT_VID + USBIO_TECHNOKIT_PID] = OUT_IN_SUPPORTED;
            outInSupportDictionary[USBIO_KM2NET_VID + USBIO_KM2NET_PID] = OUT_IN_SUPPORTED;
            outInSupportDictionary[USBIO_KM2NET_VID + USBIO_2_PID] = OUT_IN_SUPPORTED;
            outInSupportDictionary[USBIO_KM2NET_VID + USBIO_2AKI_PID] = OUT_IN_NOT_SUPPORTED;
            outInSupportDictionary[USBIO_KM2NET_VID + USBIO_FSIO_PID] = OUT_IN_SUPPORTED;
            outInSupportDictionary[USBIO_KM2NET_VID + USBIO_FSIO3_PID] = OUT_IN_SUPPORTED;

            foreach (String vidpidStringTmp in vidpidNameDictionary.Keys) {
                vidpidString = vidpidStringTmp;
                vid = Convert.ToInt32(vidpidStringTmp.Substring(0, 4), 16);
                pid = Convert.ToInt32(vidpidStringTmp.Substring(4, 4), 16);
                usbdev = SpecifiedDevice.FindSpecifiedDevice(vid, pid);
                if (usbdev != null) {
                    // USBIOとして可動OKの機器を発見
                    canUse = true;
                    usbioVersion = vidpidUsbioVersionDictionary[vidpidString];
                    usbioName = vidpidNameDictionary[vidpidString];
                    isOutInSupport = outInSupportDictionary[vidpidString];
                    break;
                }
                Thread.Sleep(50);
            }
        }

        // 初期化
        public void init(bool isActiveHigh) {
            isBitReverse = isActiveHigh;
        }
        // リソース解放
        public void Dispose() {
            if (usbdev != null) {
                usbdev.Dispose();
                usbdev = null;
            }
            GC.SuppressFinalize(this);
        }

        private static SpecifiedDevice usbdev;
        //Output
        public static Boolean usbOut(int port, byte value) {
            byte[] reqData;
            byte usbValue = value;
            checkCounter++;
            if (checkCounter > 255) {
                checkCounter = 0;
            }
            if (isBitReverse) {
                usbValue = (byte)(~usbValue);
            }
            // Initialize Output Report
            if (usbioVersion == USBIO_VERSION1) {
                reqData = new byte[] { 0x00, 0x00, 0x00, 0x00 ,
                0xff, 0xff, 0xff, 0xff, 0xff};
                reqData[1] = (byte)(port + 1);
                reqData[2] = usbValue;
                reqData[3] = (byte)checkCounter;
            }else {
                reqData = new byte[0x041];
                reqData[0x00] = 0x00;
                reqData[0x01] = (byte)(0x20 + isOutInSupport);
                reqData[0x02] = (byte)(port + 1);
                reqData[0x03] = usbValue;
                reqData[0x04] = 0x00;
                reqData[0x05] = 0x00;
                reqData[0x06] = 0x00;
                reqData[0x07] = 0x00;
                reqData[0x08] = 0x00;
                reqData[0x09] = 0x00;
                reqData[0x40] = (byte)checkCounter;
            }
            Boolean sendResult = false;
            try {
                usbdev.SendData(reqData);
                sendResult = true;
            } catch {
                sendResult = false;
            }
            return sendResult;
        }
    }
}
