/*
 * Holds the form data for a visitor and maps it to a Utilizador record. SelectByBI finds users by
 * BI and loads one of them through SetUtilizador. Update then either inserts a new user marked as
 * a visitor or updates the loaded one, and saves it. CartaoGet returns a copy of the first card of
 * the loaded user.
 */
using System;
using QuabeLor.Data.Sige3;
using System.Drawing;
using QuabeLor.Business.Cartoes;
using QuabeLor.Types;

namespace QuabeLor.Business.Utilizadores
{
    public class Visitante
    {
        Sige3Database database;
        string bi;
        string nome;
        string empresa;
        string arquivo;
        DateTime emissao;
        Bitmap foto;
        string motivo;
        string obs;
        /// <summary>
        /// The linked user; null means Update will insert a new one.
        /// </summary>
        Utilizador ut;
        public Visitante(Sige3Database db)
        {
            database = db;
            ut         = null;
        }
        public Visitante Clone()
        {
            // Shallow copy, so ut, foto and database are shared with the original.
            return (Visitante)MemberwiseClone();
        }
        public void SetUtilizador(Utilizador u)
        {
            // u must not be null. Motivo and Obs are reset because they are not read from the
            // user.
            ut = u.Clone();

            bi         = ut.BI;
            nome       = ut.Nome;
            empresa    = ut.Empresa;
            arquivo    = ut.BIArquivo;
            emissao    = ut.BIDataEmissao;
            foto       = ut.ImagemBmp;
            motivo     = "";
            obs        = "";
        }
        public VisitanteSelectByBiResult SelectByBI(string BI)
        {
            UtilizadorList ul = new UtilizadorList(Database);
            ul.SelectByBI(BI);

            // A visitor match wins; otherwise the first row is used. Rows [aluno, visitante] load
            // the second and give Existe. Rows [aluno] load that row and give
            // Existe_mas_nao_e_visitante. No rows give Nao_existe and leave the fields unchanged.
            for(int i = 0; i < ul.Count; i++)
            {
                if (ul[i].IsTipo(UtilizadorTipos.visitante))
                {
                    SetUtilizador(ul[i]);
                    return VisitanteSelectByBiResult.Existe;
                }
            }

            if (ul.Count == 0)
                return VisitanteSelectByBiResult.Nao_existe;

            SetUtilizador(ul[0]);
            return VisitanteSelectByBiResult.Existe_mas_nao_e_visitante;
        }
        public Utilizador Update()
        {
            // ut is null when no user was loaded or set, so a new record is built.
            bool insert = (ut == null);
            if (insert) 
            {
                ut = new Utilizador(Database);
                InsertUt(ut);
            }
            else 
                UpdateUtVis(ut);

            // deleted is reset to 0 on both paths before the save.
            ut.deleted = 0;
            ut.Update();
            // Returns ut.Clone() rather than the internal ut.
            return ut.Clone();
        }
        void UpdateUtVis(Utilizador ut)
        {
            ut.IsVisitante  = true;
            ut.Nome         = Nome;
            ut.Empresa      = Empresa;
            ut.BIArquivo    = Arquivo;
            ut.BIDataEmissao = Emissao;
        }
        void InsertUt(Utilizador ut)
        {
            ut.IsVisitante = true;
            // Both the registration date and the birth date are set to the application's current
            // time.
            ut.DataIncricao = Sige3.Business.Sige3AppBase.Now;
            ut.DataNascimento = Sige3.Business.Sige3AppBase.Now;
            // InsertTemp runs before the group and the visitor fields are assigned; the final save
            // happens in Update.
            ut.InsertTemp();

            Utilizadores.Grupos.UtilizadorGrupoList ugl = new Grupos.UtilizadorGrupoList(ut.Database);
            // The first group of type Seleccionar, if any, is added; when there is none, no group
            // is added.
            ugl.SelectByTipo(QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Seleccionar);

            if(ugl.Count > 0)
                ut.Grupos.AddGrupo(ugl[0]);

            ut.BI = bi;
            ut.Nome = nome;
            ut.Empresa = empresa;
            ut.BIArquivo = arquivo;
            ut.BIDataEmissao = emissao;
            // New visitors get AcessoLivre set to true on their UtilizadorAnoLectivo.
            ut.UtilizadorAnoLectivo.AcessoLivre = true;
        }
        public Cartao CartaoGet()
        {
            // Gives null when no user is loaded.
            if (ut == null)
                return null;

            Cartoes.CartaoList cl = new Cartoes.CartaoList(ut.Database);
            cl.SelectByUtilizador(ut);

            if (cl.Count == 0)
                return null;

            // Only the first card is returned, as a clone; with no cards the result is null.
            return cl[0].Clone();
        }

        #region PROPRIEDADES
        public string BI
        {
            get { return bi; }
            set { bi = value; }
        }
        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }
        public string Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }
        public string Arquivo
        {
            get { return arquivo; }
            set { arquivo = value; }
        }
        public DateTime Emissao
        {
            get { return emissao; }
            set { emissao = value; }
        }
        public Bitmap Foto
        {
            get { return foto; }
            set { foto = value; }
        }
        public string Motivo
        {
            get { return motivo; }
            set { motivo = value; }
        }
        public string Obs
        {
            get { return obs; }
            set { obs = value; }
        }
        /// <summary>
        /// Setting this directly decides whether Update inserts a new user or updates this one.
        /// </summary>
        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get { return ut; }
            set { ut = value;}
        }
        public Sige3Database Database
        {
            get { return database; }
        }
        #endregion
    }
}
