/*
 * Holds a security signal with its access point and capture date and time, and turns it into or
 * reads it from a pipe-delimited text frame. It can be built from a message and access point, or
 * by parsing a frame. Parsing rebuilds the message, date and time, and reloads the access point
 * from the database by its id. ToFrame and FromFrame share one field order: signal, date, time,
 * type and access point id.
 */
using System;
using QuabeLor.Business.Acessos;
using QuabeLor.MSGBase;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.MxsBase;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.ControloAcessos.Results
{
    public partial class SecurityAccess
    {
        public SecurityAccess(MsgSecurity security, AcessoPonto ponto)
        {
            _security = security;
            _ap = ponto;
        }

        /// <summary>
        /// A null or empty frame leaves the message and access point null, and Data and Hora keep
        /// the construction time.
        /// </summary>
        public SecurityAccess(string frame)
        {
            FromFrame(frame);
        }

        private MsgSecurity _security;
        public MsgSecurity Security
        {
            get { return _security; }
        }

        public PostoList Postos
        {
            get { return _postolist; }
            set { _postolist = value; }
        }

        private AcessoPonto _ap;
        public AcessoPonto AcessoPonto
        {
            get { return _ap; }
        }

        /// <summary>
        /// Data and Hora both start at the application's current time, and only frame parsing
        /// replaces them.
        /// </summary>
        private DateTime _Data = Sige3AppBase.Now;
        public DateTime Data
        {
            get { return _Data; }
        }

        private DateTime _Hora = Sige3AppBase.Now;
        public DateTime Hora
        {
            get { return _Hora; }
        }

        public string ToFrame()
        {
            int sinal = (int)_security.Sinal;
            string v = "";
            v += sinal.ToString() + "|";
            v += QuabeLor.MioConv.DateToStr(this.Data, "") + "|";
            v += QuabeLor.MioConv.TimeToStr(this.Hora) + "|";
            v += ((int)_security.Tipo).ToString() + "|";
            // The id 0 is written when there is no access point, so the frame always has five
            // fields.
            if (this.AcessoPonto != null)
                v += this.AcessoPonto.AcessoPontoID.ToString();
            else
                v += "0";
            return v;
        }

        private void FromFrame(string frame)
        {
            if (String.IsNullOrEmpty(frame))
                return;
            string[] fl = frame.Split('|');
            // The signal is read from field 0 and the type from field 3, and the access location
            // is always set to local.
            _security = new MsgSecurity(AccessLocal.AccessoLocal, (AccessTypes)MioConv.ToInt(fl[3]), (SecuritySinal)MioConv.ToInt(fl[0]));
            _Data = this.GetData(fl[1]);
            _Hora = this.GetHora(fl[2]);
            _ap = this.getAcessoPonto(MioConv.ToLong(fl[4]));
        }

        private DateTime GetData(string data)
        {
            return MioConv.ToDate(data);
        }

        private DateTime GetHora(string hora)
        {
            return MioConv.ToTime(hora);
        }

        /// <summary>
        /// Returns null when no database row matches the id.
        /// </summary>
        private AcessoPonto getAcessoPonto(long id)
        {
            AcessoPonto ap = new AcessoPonto(Sige3AppBase.Database);
            if (ap.Select(id))
                return ap;
            else
                return null;
        }
    }
}
