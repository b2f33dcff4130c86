/*
 * Turns barcode scans that arrive as keystrokes into either a consumption event or a simulated
 * card read. As a Windows Forms message filter, it collects fast keystrokes into a buffer and on
 * code 13 hands the buffer to NewBarcode, which decodes it with QRCodeAccess. Consumption codes
 * raise OnQRCodeRead with the decoded number. Other codes look up the user and pass a
 * ConnectCardResponse to the callback given to Start. Start installs the filter only when the
 * hardware reports a QR code device for the licence.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BusinessLayer.QRCode;
using QuabeLor.Applications;
using QuabeLor.Business.Licences;

namespace BusinessLayer
{
    public class BarcodeAcessos : IMessageFilter
    {
        DateTime? last = null;
        private string barcodeBuffer = "";
        private static bool _readerAdded;
        /// <summary>
        /// Static, so the callback from the last Start that found a device serves every instance.
        /// </summary>
        private static Action<ConnectCardResponse> Lercartao;

        public void NewBarcode(string barcode)
        {
            MioApplicationBase.Log("NewBarcode:" + barcode);
            var qrcodeValues = new KeyValuePair<long, DateTime>();

            try
            {
                qrcodeValues = QRCodeAccess.GetValues(barcode);

            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("BarCode_OnBarCodeRead:" + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                // Input that cannot be decoded is logged and ignored.
                return;
            }
            if (QRCodeAccess.GetQRCodeType(barcode) == QRCodeType.Consumo)
            {
                MioApplicationBase.Log("NewBarcode Consumo:" + barcode);
                RaiseEventQRCodeReader(qrcodeValues.Key.ToString());
            }
            else
            {
                MioApplicationBase.Log("NewBarcode utilizador:" + barcode);
                var u = global::QuabeLor.Business.Utilizadores.Utilizador.GetByID(qrcodeValues.Key);
                if (u == null)
                {
                    // Unknown user IDs are dropped without a log entry.
                    return;
                }
                var leitor = MioApplicationBase.Hardware.GetCardReader();
                var ret = new ConnectCardResponse { periferico = leitor, CardBase = new global::QuabeLor.Hardware.Card(u.CardNumber.ToString(), false), Cartao = u.Cartao, Manual = false, Utilizador = u };
                Lercartao(ret);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            int c = m.WParam.ToInt32();
            // Messages with Msg 15 pass through at once without touching the buffer.
            if (m.Msg == 15)
                return false;
            // Only codes above 12 count, taken from Msg 258, or from Msg 256 when the code is 13.
            if (c > 12 && (m.Msg == 258 || (m.Msg == 256 && c == 13)))
            {
                // A gap of more than 100 ms since the last accepted code discards the partial
                // buffer; codes arriving 20 ms apart keep accumulating.
                if (last.HasValue && (DateTime.Now - last.Value).TotalMilliseconds > 100)
                {
                    last = null;
                    barcodeBuffer = "";
                }
                // Code 13 ends a scan only after at least five characters, and the message is then
                // consumed by returning true. A shorter buffer gets the 13 appended like any other
                // code.
                if (c == 13 && barcodeBuffer.Length > 4)
                {
                    NewBarcode(barcodeBuffer);
                    last = null;
                    barcodeBuffer = "";
                    return true;
                }
                last = DateTime.Now;
                barcodeBuffer += char.ConvertFromUtf32(c);
            }
            return false;
        }

        public event _OnQRCodeRead OnQRCodeRead;
        public delegate void _OnQRCodeRead(string buffer);

        private void RaiseEventQRCodeReader(string buffer)
        {
            if (OnQRCodeRead != null)
                OnQRCodeRead(buffer);
        }

        public static BarcodeAcessos Start(Action<ConnectCardResponse> lercartao)
        {
            var barcode = new BarcodeAcessos();


            if (MioApplicationBase.Hardware.GetQRCode(Licenca.SYSID) != null)
            {
                Lercartao = lercartao;
                Application.AddMessageFilter(barcode);
            }

            return barcode;
        }
    }
}
