/*
 * Holds one record that links a user access, stored in refUtilizadorAcesso, to an accompanying
 * user, stored in refAcompanhante, on top of a data-layer record class. The accompanying
 * Utilizador is loaded on first read from refAcompanhante and kept in _utilizadoracompanhante.
 * Every write to refAcompanhante clears that cache, so the next read loads it again. The name, BI,
 * code and image properties all read through that cached user. The validation hooks set no error
 * and return true, and RegistaMovimento creates and inserts a record using the shared application
 * database.
 */
using QuabeLor.Data;
using System.Xml.Serialization;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Acessos
{
    public class AcessoAcompanhante : QuabeLor.Data.Sige3.regAcessoAcompanhante
    {        
                
                /// <summary>
                /// Cache of the user loaded for the current refAcompanhante; null means it is
                /// loaded on next read.
                /// </summary>
                private Utilizador _utilizadoracompanhante;
                
                public AcessoAcompanhante(QuabeLor.Data.Sige3.Sige3Database db)
                        : base(db)
                {
                        // Defaults for a new record: deleted is 0, UPD takes the application's
                        // current time, and USR and PC are 0.
                        deleted = 0;
                        UPD = QuabeLor.Sige3.Business.Sige3AppBase.Now;
                        USR = 0;
                        PC = 0;
                }
                public Utilizador UtilizadorAcompanhante
                {
                        get
                        {
                                return GetUtilizadorAcompanhante();
                        }
                        set
                        {
                                SetUtilizadorAcompanhante(value);                              
                        }

                }
                /// <summary>
                /// Only the ID is stored; the refAcompanhante override clears the cache, so the
                /// passed object is not kept and the next read loads the user again by ID.
                /// </summary>
                private void SetUtilizadorAcompanhante(Utilizador value)
                {
                        if (value == null)
                                this.refAcompanhante = 0;
                        else
                                this.refAcompanhante = value.UtilizadorID;                  
                }
                /// <summary>
                /// Never returns null: on a cache miss it creates a Utilizador bound to this
                /// record's database, calls Select with refAcompanhante and caches the result,
                /// whatever Select finds.
                /// </summary>
                private Utilizador GetUtilizadorAcompanhante()
                {
                        Utilizador ut = null;

                        if (this._utilizadoracompanhante != null)
                                return this._utilizadoracompanhante;

                        ut = new Utilizador(base.Database);

                        ut.Select(this.refAcompanhante);

                        this._utilizadoracompanhante = ut;

                        return _utilizadoracompanhante;
                }

                /// <summary>
                /// Overridden so that changing the ID, directly or through UtilizadorAcompanhante,
                /// drops the cached user, which would otherwise stay tied to the old ID.
                /// </summary>
                public override long refAcompanhante
                {
                        get
                        {
                                return base.refAcompanhante;
                        }
                        set
                        {
                                base.refAcompanhante = value;
                                _utilizadoracompanhante = null;
                        }
                }
                public string UtilizadorAcompanhanteNome
                {
                        get
                        {
                                if (this.UtilizadorAcompanhante == null)
                                        return "";
                                else
                                        return this.UtilizadorAcompanhante.NomeCompleto;

                        }


                }
                public string UtilizadorAcompanhanteBI
                {
                        get
                        {
                                if (this.UtilizadorAcompanhante == null)
                                        return "";
                                else
                                        return this.UtilizadorAcompanhante.BI;

                        }

                }
                public string UtilizadorAcompanhanteCodigo
                {
                        get
                        {
                                if (this.UtilizadorAcompanhante == null)
                                        return "";
                                else
                                        return this.UtilizadorAcompanhante.Codigo;

                        }

                }
                /// <summary>
                /// Falls back to a bundled resource bitmap when there is no user or the user has no
                /// image, so callers always get an image back.
                /// </summary>
                public System.Drawing.Bitmap UtilizadorAcompanhanteImagem
                {
                        get
                        {
                                if (this.UtilizadorAcompanhante == null || this.UtilizadorAcompanhante.ImagemBmp == null)
                                        return QuabeLor.Resources.Resources.GetBitmap("fotoautocarrodefault");
                                else
                                        return this.UtilizadorAcompanhante.ImagemBmp;

                        }

                }
                /// <summary>
                /// Shallow copy: the clone shares the cached Utilizador reference with this
                /// instance.
                /// </summary>
                public AcessoAcompanhante Clone()
                {
                        return (AcessoAcompanhante)base.MemberwiseClone();
                }
                /// <summary>
                /// Overload rather than an override of object.Equals; two records are equal when
                /// their IDs match, whatever their other fields hold.
                /// </summary>
                public bool Equals(AcessoAcompanhante obj)
                {
                        if (obj == null)
                                return false;

                        return obj.ID == this.ID;
                }
                public enum Errors
                {
                        none
                }
                public AcessoAcompanhante.Errors Error;
                public override string ErrorMsg()
                {
                        return ErrorMsg(this.Error);
                }
                /// <summary>
                /// No Errors value has a case here, so the message is always empty.
                /// </summary>
                public string ErrorMsg(AcessoAcompanhante.Errors error)
                {
                        switch (error)
                        {

                        }
                        return "";
                }
                public override bool NoError
                {
                        get { return Error == AcessoAcompanhante.Errors.none; }
                }
                /// <summary>
                /// Only resets Error to none, so updates are always allowed.
                /// </summary>
                public override bool CanUpdate()
                {
                        this.Error = Errors.none;

                        return this.NoError;
                }
                /// <summary>
                /// Same as CanUpdate: deletes are always allowed.
                /// </summary>
                public override bool CanDelete()
                {
                        this.Error = Errors.none;

                        return this.NoError;
                }
            
                public override IDBEntityListBase GetListInstance()
                {      
                        return new AcessoAcompanhanteList(base.Database);
                }
                public override string DisplayName
                {
                        get
                        {
                                return "";                                
                        }
                }

                /// <summary>
                /// Example: RegistaMovimento(10, 42) inserts a record with refUtilizadorAcesso 10
                /// and refAcompanhante 42, plus the constructor defaults. Both fields are set
                /// before Insert so the insert writes them.
                /// </summary>
                public static void RegistaMovimento(long uaid, long acompanhante)
                {
                        QuabeLor.Business.Acessos.AcessoAcompanhante ac = null;

                        ac = new AcessoAcompanhante(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                        ac.refAcompanhante = acompanhante;
                        ac.refUtilizadorAcesso = uaid;
                        ac.Insert();
                        
                }




        }
}
