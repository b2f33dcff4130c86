/*
 * Builds display strings for a user on a terminal. The two GetRegras overloads name the access
 * rules or schedules behind a user's group IDs or group mask, and GetUserIDs produces user
 * identifiers chosen by application parameters. When the terminal mode is CanCardModes.DISABLE,
 * both GetRegras overloads instead list the user's attendance groups for that terminal. Every
 * method catches any exception and returns an empty string.
 */
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Hardware;
using QuabeLor.Sige3.Business;
using System.Collections.Generic;
using System;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Hardware;


namespace QuabeLor.Business.Biometria.Terminais
{
    public static class BiometriaUtils
    {
        /// <summary>
        /// Returns "Assiduidade" when the user has no attendance group, otherwise "Assiduidade
        /// grupos: A, B". In other modes each ID is looked up as a rule after subtracting one, so
        /// IDs {1, 3} name rules 0 and 2, and IDs with no rule are skipped.
        /// </summary>
        public static string GetRegras(uint[] accessGroupId, BTerminal terminal, QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            try
            {
                string s = string.Empty;

                if (terminal.Modo == CanCardModes.DISABLE)
                {
                    UtilizadorGrupoList ug = UtilizadorGrupoList.GetByV2Assiduidade(utilizador.ID, terminal.ID);

                    if (ug.Count == 0) return ("Assiduidade");
                    s = "Assiduidade grupos: ";
                    foreach (UtilizadorGrupo  agp in ug)
                    {
                        s = s + agp.Nome + ", ";
                    }
                }
                else
                {
                    foreach (uint acgpId in accessGroupId) 
                {
                        AcessoRegra aPontes = AcessoRegra.GetByID(Sige3AppBase.Database, (acgpId - 1));

                        if (aPontes != null)
                            s = s + aPontes.Nome + ", ";

                    }
                }

                // Strips the trailing ", " left by either loop. A string of two characters or
                // fewer, such as the empty one left when no rule matched, is returned unchanged.
                if (s.Length > 2)
                    s = s.Remove(s.Length - 2);
                return s;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Unlike the array overload, this one joins schedule names with "," and no space. Outside
        /// attendance mode it reads the mask as four schedule numbers.
        /// </summary>
        public static string GetRegras(uint accessGroupMask, BTerminal terminal, QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {

            try
            {
                if (terminal.Modo == CanCardModes.DISABLE)
                {
                    string r = string.Empty;
                    UtilizadorGrupoList ug = UtilizadorGrupoList.GetByV2Assiduidade(utilizador.ID, terminal.ID);

                    if (ug.Count == 0) return ("Assiduidade");
                    r = "Assiduidade grupos: ";
                    foreach (UtilizadorGrupo agp in ug)
                    {
                        r = r + agp.Nome + ", ";
                    }
                    if (r.Length > 2)
                        r = r.Remove(r.Length - 2);
                    return r;
                }
                else
                {
                    List<string> grp = new List<string>();
                    // Hex text is padded to 8 digits, so Substring(i, 2) reads one byte per pair.
                    string v = accessGroupMask.ToString("X8");

                    // Bytes are read most significant first, so mask 0x0102000A yields schedules
                    // 1, 2, 0 and 10 in that order. The parse cannot fail on X8 output.
                    for (int i = 0; i < 8; i += 2)
                    {
                        long scheduleID;
                        // Each hex pair is parsed as hexadecimal, so "0A" is 10 and "10" is 16.
                        bool get = long.TryParse(v.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out scheduleID);
                        if (get)
                        {
                            // The schedule list is reloaded on each pass. A matched schedule adds
                            // the name of its time profile, and a number with no schedule for this
                            // terminal and mode adds nothing.
                            BScheduleList lst = BScheduleList.GetByTerminalTipo(terminal.ID, (int)terminal.Modo);
                            BSchedule s = lst.Find(p => p.numero == scheduleID);
                            if (s != null)
                                grp.Add(AcessoRegraTimeProfile.GetByID(Sige3AppBase.Database, s.refPerfilHorario).Nome);
                        }
                    }

                    return string.Join(",", grp.ToArray());
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// With the multi-card parameter on, returns comma-joined card IDs. Otherwise it returns a
        /// single ID: the process number when that parameter is set, and the user ID if not.
        /// </summary>
        public static string GetUserIDs(QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            try
            {
                if (MioApplication.Params.BiometriaUsaVariosCartoes)
                {
                    List<string> cartoesIDs = new List<string>();

                    CartaoList cartoes = CartaoList.GetByUserID(utilizador.ID);
                    foreach (Cartao c in cartoes)
                    {
                        // A card counts when it has a serial and either no active validity or a
                        // validity date still in the future. A user with no such card yields an
                        // empty string.
                        if (c.Serial.Length > 0 && (!c.ValidadeActiva || (c.ValidadeActiva && c.DataValidade > Sige3AppBase.Now)))
                        {
                            cartoesIDs.Add(c.CartaoID.ToString());
                        }
                    }

                    return string.Join(",", cartoesIDs.ToArray());
                }
                else
                {
                    if (MioApplication.Params.BiometriaUsaProcesso)
                        return utilizador.Processo.ToString();

                    return utilizador.ID.ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
