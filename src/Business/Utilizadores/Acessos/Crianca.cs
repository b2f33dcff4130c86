/*
 * Describes a child linked to an accompanying adult: name, class, year, process number and photo.
 * GetFromUtilizador loads every accompaniment link where the given user is the companion. It turns
 * each accompanied user into a Crianca and returns an empty list when there are none.
 * NotificacaoVisitantes uses these objects as the children it sends.
 */
using System.Collections.Generic;
using QuabeLor.Business.Acessos.Acompanhados;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class Crianca
    {

        private string _Nome;
        private string _Turma;
        private long _Processo;
        private string _Ano;
        private byte[] _Foto;

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        public string Turma
        {
            get { return _Turma; }
            set { _Turma = value; }
        }

        public long Processo
        {
            get { return _Processo; }
            set { _Processo = value; }
        }

        public string Ano
        {
            get { return _Ano; }
            set { _Ano = value; }
        }

        public byte[] Foto
        {
            get { return _Foto; }
            set { _Foto = value; }
        }


        /// <summary>
        /// Uses the Sige3AppBase database rather than a passed-in one. The list keeps the order of
        /// the query results.
        /// </summary>
        internal static List<Crianca> GetFromUtilizador(Utilizador utilizador)
        {
            AcessosAcompanhadosList q=new AcessosAcompanhadosList (QuabeLor.Sige3.Business.Sige3AppBase .Database  );
            q.SelectByUtilizadorAcompanhante(utilizador);

            List<Crianca> r= new List<Crianca>();
            foreach (var item in q)
            {
                Utilizador u = item.UtilizadorAcompanhado;
                Crianca c = new Crianca();
                c.Ano = u.Ano;
                c.Turma = u.TurmaNome;
                c.Nome = u.Nome ;
                c.Processo = u.Processo;
                // The photo is copied only when both the image and its Foto exist; otherwise Foto
                // stays null.
                if (u.Imagem != null)
                if (u.Imagem.Foto != null)
                    c.SetFoto(u.Imagem.Foto.Foto);

                r.Add(c);

            }
            return r;
        }

        private void SetFoto(byte[] p)
        {
            Foto = p;
        }
    }

}
