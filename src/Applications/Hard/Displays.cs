using System;
using System.IO.Ports;
using System.Text;

namespace QuabeLor.Applications.Hard
{
    /// <summary>
    /// Customer display of a point of sale: two text lines on a serial port, driven with the
    /// usual pole-display commands (FF clears, US $ x y places the cursor).
    /// </summary>
    public class Displays : Periferico
    {
        private readonly string _porta;
        private readonly int _tamanho;

        public Displays(string porta, int tamanho)
        {
            _porta = porta;
            _tamanho = tamanho > 0 ? tamanho : 20;
        }

        /// <summary>
        /// True when the display's serial port is present on this machine.
        /// </summary>
        public bool Existe()
        {
            if (string.IsNullOrEmpty(_porta)) return false;
            return Array.IndexOf(SerialPort.GetPortNames(), _porta) >= 0;
        }

        /// <summary>
        /// Characters per line.
        /// </summary>
        public int TamanhoDisplay()
        {
            return _tamanho;
        }

        public void ClearScreen()
        {
            Send(new byte[] { 0x0C });
        }

        public void WriteLine1(string s)
        {
            WriteLine(1, s);
        }

        public void WriteLine2(string s)
        {
            WriteLine(2, s);
        }

        private void WriteLine(byte linha, string s)
        {
            string texto = (s ?? "").PadRight(_tamanho);
            if (texto.Length > _tamanho) texto = texto.Substring(0, _tamanho);
            byte[] cursor = { 0x1F, 0x24, 1, linha };
            byte[] dados = Encoding.GetEncoding(850).GetBytes(texto);
            byte[] frame = new byte[cursor.Length + dados.Length];
            cursor.CopyTo(frame, 0);
            dados.CopyTo(frame, cursor.Length);
            Send(frame);
        }

        private void Send(byte[] bytes)
        {
            if (!Existe()) return;
            using (SerialPort port = new SerialPort(_porta, 9600, Parity.None, 8, StopBits.One))
            {
                port.Open();
                port.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
