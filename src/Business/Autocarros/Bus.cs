/*
 * Holds a static bus-pass purchase check, CanBuy, whose body returns null for every combination of
 * arguments, so callers receive no BusCanBuyResult.
 */
using QuabeLor.Business.Autocarros.Enums;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using System;
using QuabeLor.Business.Autocarros.Results;

namespace QuabeLor.Business.Autocarros
{
	public static class Bus
	{
		public static BusCanBuyResult CanBuy(Utilizador ut, UtilizadorConta conta, DateTime data, BusPasse passe, BusPeriodo periodo, bool testPrecedencia)
		{
			return null; 
		}
	}
}
