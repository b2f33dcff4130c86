/*
 * Holds one weekly time block: a start time, an end time and a weekday number, all fixed at
 * construction and read-only afterwards. The seven Dow properties each compare DiaSemana with one
 * value from 0 to 6, so exactly one is true for a day in that range and none for any other number.
 * GetHorarioGeral builds a default full-week schedule from these blocks.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;

namespace QuabeLor.Business.Biometria
{
	public class HorarioBlocoAcesso
	{
		private int _diasemana;
		private System.DateTime _horai;
		private System.DateTime _horaf;
		
		/// <summary>
		/// No check is made that horaf comes after horai or that diasemana lies between 0 and 6.
		/// </summary>
		public HorarioBlocoAcesso(DateTime horai, DateTime horaf, int diasemana)
		{
			_horai = horai;
			_horaf = horaf;
			_diasemana = diasemana;
		}
		
		public int DiaSemana
		{
			get {
				return _diasemana;
			}
		}
		
		public DateTime HoraI
		{
			get {
				return _horai;
			}
		}
		
		public DateTime HoraF
		{
			get {
				return _horaf;
			}
		}
		
		/// <summary>
		/// True only for DiaSemana 0; the flags that follow cover 1 through 6 in order.
		/// </summary>
		public bool DowDom
		{
			get {
				return DiaSemana == 0;
			}
		}
		
		public bool DowSeg
		{
			get {
				return DiaSemana == 1;
			}
		}
		
		public bool DowTer
		{
			get {
				return DiaSemana == 2;
			}
		}
		
		public bool DowQua
		{
			get {
				return DiaSemana == 3;
			}
		}
		
		public bool DowQui
		{
			get {
				return DiaSemana == 4;
			}
		}
		
		public bool DowSex
		{
			get {
				return DiaSemana == 5;
			}
		}
		
		public bool DowSab
		{
			get {
				return DiaSemana == 6;
			}
		}
		
		internal static List<QuabeLor.Business.Biometria.HorarioBlocoAcesso> GetHorarioGeral()
		{
			List<QuabeLor.Business.Biometria.HorarioBlocoAcesso> hbs = new List<QuabeLor.Business.Biometria.HorarioBlocoAcesso>();
			// Each block runs from 00:00:00 to 23:59:59 on 1 January 2000, one for every weekday 0
			// through 6, so the seven blocks together cover every day in full.
			hbs.Add(new QuabeLor.Business.Biometria.HorarioBlocoAcesso(new DateTime(2000, 1, 1, 0, 0, 0), new DateTime(2000, 1, 1, 23, 59, 59), 0));
			hbs.Add(new QuabeLor.Business.Biometria.HorarioBlocoAcesso(new DateTime(2000, 1, 1, 0, 0, 0), new DateTime(2000, 1, 1, 23, 59, 59), 1));
			hbs.Add(new QuabeLor.Business.Biometria.HorarioBlocoAcesso(new DateTime(2000, 1, 1, 0, 0, 0), new DateTime(2000, 1, 1, 23, 59, 59), 2));
			hbs.Add(new QuabeLor.Business.Biometria.HorarioBlocoAcesso(new DateTime(2000, 1, 1, 0, 0, 0), new DateTime(2000, 1, 1, 23, 59, 59), 3));
			hbs.Add(new QuabeLor.Business.Biometria.HorarioBlocoAcesso(new DateTime(2000, 1, 1, 0, 0, 0), new DateTime(2000, 1, 1, 23, 59, 59), 4));
			hbs.Add(new QuabeLor.Business.Biometria.HorarioBlocoAcesso(new DateTime(2000, 1, 1, 0, 0, 0), new DateTime(2000, 1, 1, 23, 59, 59), 5));
			hbs.Add(new QuabeLor.Business.Biometria.HorarioBlocoAcesso(new DateTime(2000, 1, 1, 0, 0, 0), new DateTime(2000, 1, 1, 23, 59, 59), 6));
			return hbs;
		}

	}

}
