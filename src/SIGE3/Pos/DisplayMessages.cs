/*
 * Keeps at most one DisplayMessage per Tipos value in a four-slot array, where a higher slot
 * outranks a lower one. Adding an entry removes its own slot and every higher slot before showing
 * it, and when an entry expires or is cleared, the highest remaining entry is shown again. Slot 0
 * holds an idle rotation that alternates two 5-second entries: the default parameter text with the
 * licence name, and the licence name with date and time. DeleteMe restarts this rotation whenever
 * a toggle entry expires.
 */
using QuabeLor.Business;
using QuabeLor.Business.Licences;
using QuabeLor.Sige3.Business;
using System;
namespace QuabeLor.Sige3.Pos {
    public class DisplayMessages {
        public enum Tipos { Toogle = 0, Session = 1, Product = 2, Message = 3 }
        private PosDisplay2 _Parent;
        private String _parametrodefault = "";
        private DisplayMessage[] list = new DisplayMessage[4];
        private int toogleIndex = -1;
        
        public DisplayMessages(PosDisplay2 Parent) {
            _Parent = Parent;
            _parametrodefault = QuabeLor.Business.MioApplication.Params.MensagemDisplayDefault;
        }
        private void Add(Tipos tipo, String s1, String s2, int timeout) {
            Add1(new DisplayMessage(_Parent, tipo, this, s1, s2, timeout));
        }
        private void Add(Tipos tipo, String s1, String s2, int timeout, bool forcescroll) {
            Add1(new DisplayMessage(_Parent, tipo, this, s1, s2, timeout, forcescroll));
        }
        private void Add1(DisplayMessage msg) {
            // While any higher slot is occupied, a new toggle entry is only stored and not shown,
            // so its expiry timer does not start until a later Show.
            if (msg.Tipo == Tipos.Toogle && !OnlyToogle()) {
                if (list[0] != null) list[0].Delete();
                list[0] = msg;
            } else {
                int i = (int)msg.Tipo;
                // Clears every slot from Message down to the new entry's own, so a new Session
                // also drops the current Product and Message.
                for (int n = 3; n >= i; n--) Delete((Tipos)n);
                list[i] = msg;
                list[i].Show();
            }
        }
        private Boolean OnlyToogle() {
            for (int i = 1; i < list.Length; i++)
                if (list[i] != null) return false;
            return true;
        }
        private void Delete(Tipos tipo) { int i = (int)tipo; if (list[i] != null) list[i].Delete(); list[i] = null; }
        /// <summary>
        /// Emptying the array first makes Add1 show the first toggle entry at once.
        /// </summary>
        internal void ToogleStart() { DeleteAll(); Add1(NextToogleMessage()); }
        /// <summary>
        /// The 20-second end message is also a toggle entry, so when it expires, DeleteMe resumes
        /// the rotation.
        /// </summary>
        internal void ToogleStop() { DeleteAll(); Add1(GetEndMessage()); }
        private DisplayMessage GetEndMessage() { return new DisplayMessage(_Parent, Tipos.Toogle, this, _parametrodefault, Licenca.Nome, 20); }
        private void DeleteAll() { for (int i = 0; i < list.Length; i++) { if (list[i] != null) list[i].Delete(); list[i] = null; } }
        private DisplayMessage NextToogleMessage() {
            // Starts at -1, so the first call falls to the default case. Values then alternate 0,
            // 1, 0, 1, because reaching 2 resets to 0.
            toogleIndex++;
            switch (toogleIndex) {
                case 1:
                    DateTime dt = QuabeLor.Sige3.Business.Sige3AppBase.Now;
                    String sd = QuabeLor.MioConv.DateToStr(dt);
                    String sh = QuabeLor.MioConv.TimeToStr(dt, "hm");
                    return new DisplayMessage(_Parent, Tipos.Toogle, this, Licenca.Nome, _Parent.strLR(sd, sh), 5);
                default:
                    toogleIndex = 0;
                    return new DisplayMessage(_Parent, Tipos.Toogle, this, _parametrodefault, Licenca.Nome, 5);
            }
        }
        internal void AddSession(String s1, String s2) { AddSession(s1, s2, 0); }
        internal void AddSession(String s1, String s2, int timeout) { Add(Tipos.Session, s1, s2, timeout); }
        internal void AddProduct(PosSessionProdutc prod, PosSession session, QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta) { Add1(new DisplayMessage(_Parent, this, prod, session, conta)); }
        /// <summary>
        /// After the product is dropped, the highest remaining entry is shown again, whichever slot
        /// it is in.
        /// </summary>
        internal void ClearProduct() { Delete(Tipos.Product); for (int i = (list.Length - 1); i >= 0; i--) if (list[i] != null) { list[i].Show(); return; } }
        internal void AddMessage(String s1, String s2, int timeout) { Add(Tipos.Message, s1, s2, timeout); }
        internal void AddMessage(String s1, String s2, int timeout, bool forcescroll) { Add(Tipos.Message, s1, s2, timeout, forcescroll); }
        internal void AddMessage(String s1, String s2, int timeout, Tipos t) { Add(t, s1, s2, timeout); }
        internal void AddMessage(String s1, String s2) { AddMessage(s1, s2, 0); }
        internal void ClearMessage() { Delete(Tipos.Message); for (int i = (list.Length - 1); i >= 0; i--) if (list[i] != null) { list[i].Show(); return; } }
        internal void DeleteMe(DisplayMessage msg) {
            int i = (int)msg.Tipo;
            if (list[i] != null) list[i].Delete();
            list[i] = null;
            bool algum = false;
            // If any higher slot is occupied, that entry is already on screen, so nothing is
            // reshown.
            for (int n = i; n < 4; n++) if (list[n] != null) algum = true;
            if (!algum) {
                int k = -1;
                // Searches downward from the freed slot. Since that slot is already null, this
                // finds the next lower entry.
                for (int j = i; j >= 0 && k == -1; j--) if (list[j] != null) k = j;
                if (k >= 0) list[k].Show();
            }
            if (msg.Tipo == Tipos.Toogle) Add1(NextToogleMessage());
        }
        internal void InactiveAll() { for (int i = 0; i < list.Length; i++) if (list[i] != null) list[i].SetActive(false); }
    }
}
