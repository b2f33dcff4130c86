/*
 * Models one clock punch of a user. It adds typed views of the stored InOut and Tipo numbers,
 * display helpers for text, time, icon, validity and reason, and Registar, which inserts an
 * automatic punch. SetValidacaoOFF decides whether an invalid punch becomes valid by comparing its
 * direction with the user's neighbouring punches from RelogioRegistoList.GetNextTo. Along the way
 * it may also change and save a neighbour's Valido. No rule blocks update or delete.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.DirectoryServices;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Applications;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using System.Data.SqlTypes;
using QuabeLor.Strings;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.TempoIO
{
	public class RelogioRegisto : tblRelogioRegisto
	{
        public enum Errors
        {
            none             
        }
        /// <summary>
        /// Cache for RelogioMotivo; it stays null while no reason has been found.
        /// </summary>
        RelogioMotivo _RelogioMotivo;

        /// <summary>
        /// descricao do error
        /// </summary>
        public Errors Error;
        /// <summary>
        /// Width and height, in pixels, of every icon that IconeSentido returns.
        /// </summary>
        int sizeforGrid = 20;

        /// <summary>
        /// new RelogioRegisto
        /// </summary>
        public RelogioRegisto(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public AccessTypes InOut
        {
            // The cast is not checked, so a stored number that AccessTypes does not define comes
            // back as that raw value.
            get { return (AccessTypes)base.InOut; }
            set { base.InOut = (int)value; }
        }

        public int InOutAsInt
        {
            get { return base.InOut; }
            set { base.InOut = value; }
        }

        public string InOutAsStr
        {
            get {
                // A non-empty Evento takes priority over the name of the direction.
                if (string.IsNullOrEmpty(Evento))
                    return InOut.ToString();

                return Evento;
            }
        }

        public string ValidoAsStr {
            get
            {
                if (Valido)
                    return MioResources.Valido;
                else
                    return MioResources.invalido;
            }
        }

        public RelogioRegistoTipos Tipo
        {
            get { return (RelogioRegistoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public string TipoAsStr
        {
            get
            {
                return Tipo.ToString();
            }
        }

        public string HoraAsStr
        {
            get
            {
                // Shows hours and minutes with two digits each and drops the seconds: a Data of
                // 08:05:30 gives "08:05".
                return Data.Hour.ToString("00") + ":" + Data.Minute.ToString("00");
            }
        }

        public Bitmap IconeSentido
        {
            get
            {
                return GetIconeSentido();
            }
        }

        private Bitmap GetIconeSentido()
        {
            // Entrada, Saida and every other value each get their own icon, and a new resized
            // bitmap is built on every read.
            if (InOut == AccessTypes.Entrada)
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.AddDesenhos.ToBitmap(), sizeforGrid, sizeforGrid);

            if(InOut == AccessTypes.Saida)
				return resizeBitmap(QuabeLor.Resources.Properties.Resources.adicionar_artigo.ToBitmap(), sizeforGrid, sizeforGrid);

			return resizeBitmap(QuabeLor.Resources.Properties.Resources.alarmclock.ToBitmap(), sizeforGrid, sizeforGrid);
        }

        /// <summary>
        /// Resize da imagem
        /// </summary>
        /// <param name="b"></param>
        /// <param name="nWidth"></param>
        /// <param name="nHeight"></param>
        /// <returns></returns>
        public Bitmap resizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            // Stretches b onto a new bitmap of the requested size. The caller owns the returned
            // bitmap, and b is left undisposed.
            Bitmap result = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage((Image)result))
            {
                g.DrawImage(b, 0, 0, nWidth, nHeight);
            }
            return result;
        }

        public string MotivoAsStr
        {
            get
            {
                // Gives an empty string when no reason can be loaded, so display code never gets
                // null.
                if (RelogioMotivo != null)
                    return RelogioMotivo.Nome;

                return "";
            }
        }

        public RelogioMotivo RelogioMotivo
        {
            get
            {
                if (_RelogioMotivo != null)
                    return _RelogioMotivo;

                // A null result is not cached, so a missing reason is queried again on each read.
                _RelogioMotivo = RelogioMotivo.GetByID(refRelogioMotivo);

                return _RelogioMotivo;
            }
        }

        // ******************************** switch de Error *********************************
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            // Always empty, since the only code, none, has no message.
            return "";
        } // public string ErrorMsg(Errors error)
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        // ******************************** Update *********************************
        public override bool CanUpdate()
        {
            // No update rules exist; the reset only keeps Error consistent.
            Error = Errors.none; // reset da variavel de erro

            return NoError; // se nao tem erro responde verdadeiro
        } // public override bool CanUpdate()
        // ******************************** delete *********************************
        public override bool CanDelete()
        {
            Error = Errors.none; // reset da variavel de erro

            return NoError; // se nao tem erro responde verdadeiro
        } // public override bool CanDelete()

        public static RelogioRegisto GetByID(long ID)
        {
            RelogioRegisto i = new RelogioRegisto(Sige3AppBase.Database);
			// Returns null when no row has that ID.
			if (i.Select(ID))
				return i;
			return null;
        }

        public override IDBEntityListBase    GetListInstance()
        {
            return new RelogioRegistoList(Database);
        }
        // ******************************** display name *********************************
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        // ******************************** Registar *********************************
		public static RelogioRegisto Registar(long userid, DateTime data, long pontoid, AccessTypes accessTypes, bool valido, string Evento)
        {
			// Builds an automatic punch for the user that counts for the schedule, with empty Obs,
			// and then inserts it. The record is returned only when Insert gives a positive value;
			// otherwise the result is null.
			RelogioRegisto ret = new RelogioRegisto(Sige3AppBase.Database);

			ret.Data = data;
			ret.refPontoAcesso = pontoid;
			ret.InOut = accessTypes;
			ret.Obs = "";
			ret.Valido = valido;
			ret.ContaHorario = true;
			ret.Tipo = RelogioRegistoTipos.Automático;
			ret.refUtilizador = userid;
			ret.Evento = Evento;

			if (ret.Insert() > 0L)
				return ret;

			return null;
        }

		public void SetValidacaoOFF()
		{
			// Only an invalid punch is processed; SetValidacaoOFF never turns a valid punch
			// invalid, though it may invalidate a neighbour.
			if(Valido)
				// Nao vale a pena processar ...
				return;

			MioApplicationBase.Log("Processar registo: " + ID.ToString());

			// Reads the row again from the database, so a punch that was validated after this
			// instance was loaded is skipped.
			RelogioRegisto ret = GetByID(ID);
			if (ret != null && ret.Valido)
				// Nao vale a pena processar ...
				return;

			// The third argument tells the query whether this punch carries an Evento text.
			RelogioRegistoList li = RelogioRegistoList.GetNextTo(
				ID		// id
				, refUtilizador
				, !string.IsNullOrEmpty(Evento)
				);

			// Each is the first row in list order with Data strictly before or after this punch. A
			// neighbour with exactly the same Data is neither.
			RelogioRegisto regAntes = li.GetAntes(Data);
			RelogioRegisto regDepois = li.GetDepois(Data);

			// Set only in the non-exit branch, when the punch before this one is a valid exit; it
			// later lets the punch become valid even without a following punch.
			bool ok = false;

			// An exit stays invalid when no punch comes before it, or when the punch before it is
			// an invalid exit.
			if (InOut == AccessTypes.Saida)
			{
				if (regAntes == null)
					return;

				if (regAntes.InOut == AccessTypes.Saida && !regAntes.Valido)
                    return;

				// For two exits in a row, the earlier valid one loses its validity and this one
				// becomes the valid exit.
				if (regAntes.InOut == AccessTypes.Saida && regAntes.Valido)
				{
					if (regAntes.Valido)
					{
						regAntes.Valido = false;
						regAntes.Update();
					}


					Valido = true;
					Update();
					return;
				}
            }
            else
            {
				// An entry, or any non-exit punch, is handled here; with no earlier punch, ok
				// stays false.
				if (regAntes != null)
				{
					// A punch that comes after an Outro punch is left unchanged.
					if (regAntes.InOut == AccessTypes.Outro)
						return;

                    // An invalid exit before this punch is made valid together with this one.
                    if (regAntes.InOut == AccessTypes.Saida && !regAntes.Valido)
                    {
						if (!regAntes.Valido)
						{
							regAntes.Valido = true;
							regAntes.Update();
						}

                        Valido = true;
                        Update();
                        return;
                    }

                    if (regAntes.InOut == AccessTypes.Saida && regAntes.Valido)
						ok = true;
				}
            }

            // When no punch follows, only a non-exit whose previous punch was a valid exit gets
            // validated; an exit with nothing after it stays invalid.
            if (regDepois == null)
			{
				if (ok)
                {
                    Valido = true;
                    Update();
                }
            }
            else
            {
                if (InOut == AccessTypes.Saida)
                {
                    // An exit that is followed by another exit stays invalid.
                    if (regDepois.InOut == AccessTypes.Saida)
                        return;

                    if (regDepois.InOut == AccessTypes.Outro)
                    {
                        // Reads the user's maximum working hours. When no value is set, the Outro
                        // punch after this exit and this exit are both validated, and control
                        // continues to the final update.
                        object o = Sige3AppBase.Database.PropertiesProvider.GetMaxHoraTrabalho(refUtilizador);
                        if (o == null || o.GetType() == typeof(DBNull))
                        {
							if (!regDepois.Valido)
							{
								regDepois.Valido = true;
								regDepois.Update();
							}

                            Valido = true;
                            Update();
                            // Se is NULL nao concerta
                        }
                        else
                        {
                            // The stored value must be a boxed double for this cast to work.
                            // Example: with a maximum of 8 hours (480 minutes), an exit at 17:00
                            // followed by an Outro punch at 02:00 next day is 540 minutes apart.
                            // The later punch is then made invalid and this exit stays invalid.
                            if ((regDepois.Data - Data).TotalMinutes > ((double)o * 60.0))
                            {
                                if (regDepois.Valido)
                                {
                                    regDepois.Valido = false;
                                    regDepois.Update();
                                }
                                return;
                            }
                        }
                    }
                }
                else
                {
					// An entry that is followed by an exit stays invalid unless the punch before
					// it was a valid exit.
					if (regDepois.InOut == AccessTypes.Saida && !ok)
						return;

					// An Outro punch after this non-exit punch loses its validity, and this punch
					// becomes valid.
					if (regDepois.InOut == AccessTypes.Outro)
					{
						if (regDepois.Valido)
						{
							regDepois.Valido = false;
							regDepois.Update();
						}

						Valido = true;
						Update();
						return;
					}
                }

				// Every case that was not stopped above ends with this punch made valid; an exit
				// followed by an entry, for example, gets here.
				Valido = true;
                Update();
            }
        }
    } // public class RelogioRegisto
} // namespace QuabeLor.Business.TempoIO
