/*
 * Declares the query methods for lists of SMS entities. Each method forwards its arguments, in the
 * order written, to LoadFromSP along with a fixed stored procedure name, and the base list class
 * loads the resulting rows as T.
 */
namespace QuabeLor.Data.Sige3 {
	using System;

	[Serializable]
	public abstract class tblSMSList<T> : DBEntityListBase<T, Sige3Database> where T : tblSMS{

		public tblSMSList(Sige3Database Database) : base(Database) {}
		public void SelectByrefProcessamento(long refProcessamento) {
			LoadFromSP("tblSMS_SelectByrefProcessamento", refProcessamento);
		}

		public void SelectByrefLastError(long refLastError) {
			LoadFromSP("tblSMS_SelectByrefLastError", refLastError);
		}

		/// <summary>
		/// The five ByDatasRemetente methods share the pattern Inicio, fim, remetente, then one
		/// filter value; the Ano, Ciclo and Turma forms also pass anolectivo last. Arguments are
		/// positional, so their order must match the procedure's parameters.
		/// </summary>
		public void ByDatasRemetenteAno(DateTime Inicio, DateTime fim, long remetente, long Ano, long anolectivo) {
			LoadFromSP("tblSMS_clist_ByDatasRemetenteAno", Inicio, fim, remetente, Ano, anolectivo);
		}

		public void ByDatasRemetenteCiclo(DateTime Inicio, DateTime fim, long remetente, long Ciclo, long anolectivo) {
			LoadFromSP("tblSMS_clist_ByDatasRemetenteCiclo", Inicio, fim, remetente, Ciclo, anolectivo);
		}

		public void ByDatasRemetenteTurma(DateTime Inicio, DateTime fim, long remetente, long Turma, long anolectivo) {
			LoadFromSP("tblSMS_clist_ByDatasRemetenteTurma", Inicio, fim, remetente, Turma, anolectivo);
		}

		public void ByDatasRemetenteUtilizador(DateTime Inicio, DateTime fim, long remetente, long destinatario) {
			LoadFromSP("tblSMS_clist_ByDatasRemetenteUtilizador", Inicio, fim, remetente, destinatario);
		}

		public void ByDatasRemetenteUtilizadorGrupo(DateTime Inicio, DateTime fim, long remetente, long Grupo) {
			LoadFromSP("tblSMS_clist_ByDatasRemetenteUtilizadorGrupo", Inicio, fim, remetente, Grupo);
		}

		public void ByDatasRemetenteUtilizadorTipo(DateTime Inicio, DateTime fim, long remetente, int Tipo) {
			LoadFromSP("tblSMS_clist_ByDatasRemetenteUtilizadorTipo", Inicio, fim, remetente, Tipo);
		}

		public void SelectByAgenda(long refAgenda, DateTime data) {
			LoadFromSP("tblSMS_clist_SelectByAgenda", refAgenda, data);
		}

		/// <summary>
		/// Unlike SelectByAgenda, the user ID comes first here, ahead of refAgenda and data.
		/// </summary>
		public void SelectByAgendaUtilizador(long utilizadorid, long refAgenda, DateTime data) {
			LoadFromSP("tblSMS_clist_SelectByAgendaUtilizador", utilizadorid, refAgenda, data);
		}

		public void SelectByDatasMensagemTipo(DateTime Inicio, DateTime fim, int Tipo) {
			LoadFromSP("tblSMS_clist_SelectByDatasMensagemTipo", Inicio, fim, Tipo);
		}

		/// <summary>
		/// Calls its procedure with no arguments at all.
		/// </summary>
		public void SelectUnsent() {
			LoadFromSP("tblSMS_clist_SelectUnsent");
		}

	}
}
