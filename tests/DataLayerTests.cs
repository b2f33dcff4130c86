/*
 * Tests the data layer through the started application's shared Sige3Database. They cover one
 * entity's insert, select, update and delete, two ways of loading its list, a scalar property, a
 * failed procedure call and nested transactions. Each test takes fresh user numbers from one
 * clock-seeded counter, so its rows never match another test's filter. The transaction tests open
 * and close transactions on the shared database, so each start is paired with its own commit or
 * rollback.
 */
using System.Threading;
using QuabeLor.Business.PortalInformacao;
using QuabeLor.Business.Utilizadores.Suspensoes;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Tests
{
    /// <summary>
    /// The data layer against db/ in MariaDB, through the started application's database.
    /// Rows belong to a user number of their own, so tests don't see each other's rows.
    /// </summary>
    [Collection("App")]
    public class DataLayerTests
    {
        /// <summary>
        /// Seeded with the current UTC ticks so numbers differ from any earlier run's; Interlocked
        /// in NewUser gives tests running at the same time distinct values.
        /// </summary>
        private static long lastUser = DateTime.UtcNow.Ticks;

        private static Sige3Database Db
        {
            get { return Sige3AppBase.Database; }
        }

        /// <summary>
        /// An unsaved row with a fixed name and a 1 to 15 March 2024 range; callers insert it
        /// themselves.
        /// </summary>
        private static UtilizadorSuspensao New(long user)
        {
            return new UtilizadorSuspensao(Db) { refUtilizador = user, Nome = "Suspensão", Descricao = "teste", DataInicio = new DateTime(2024, 3, 1), DataFim = new DateTime(2024, 3, 15) };
        }

        private static long NewUser()
        {
            return Interlocked.Increment(ref lastUser);
        }

        [Fact]
        public void Entity_InsertSelectUpdateDelete()
        {
            var s = New(NewUser());
            long id = s.Insert();
            Assert.True(id > 0);
            var r = new UtilizadorSuspensao(Db);
            Assert.True(r.Select(id));
            Assert.Equal((s.refUtilizador, "Suspensão", new DateTime(2024, 3, 1), new DateTime(2024, 3, 15)), (r.refUtilizador, r.Nome, r.DataInicio, r.DataFim));

            r.Nome = "Alterada";
            Assert.True(r.Update());
            // Reselecting into s shows that the update reached the database, not only r.
            Assert.True(s.Select(id));
            Assert.Equal("Alterada", s.Nome);

            Assert.True(s.Delete());
            // After Delete, Select no longer finds the row but SelectIncludingDeleteds does, with
            // its deleted flag set, so deleting marks the row rather than removing it.
            Assert.False(r.Select(id));
            Assert.True(r.SelectIncludingDeleteds(id));
            Assert.Equal(Deleteds.Deleted, r.deleted);
        }

        [Fact]
        public void Lists_FromClistAndSelectByrefProcedures()
        {
            long user = NewUser();
            // Two live rows, one deleted row and one row of another user: both lists must return
            // exactly a and b.
            long a = New(user).Insert(), b = New(user).Insert();
            var gone = New(user);
            gone.Insert();
            gone.Delete();
            New(NewUser()).Insert();

            var clist = new UtilizadorSuspensaoList(Db);
            clist.SelectRowByUtilizador(user);
            var byref = new UtilizadorSuspensaoList(Db);
            byref.SelectByrefUtilizador(user);

            // Sorted by ID because the lists' own order is not what is checked.
            Assert.Equal(new[] { a, b }, clist.Select(x => x.ID).OrderBy(x => x));
            Assert.Equal(new[] { a, b }, byref.Select(x => x.ID).OrderBy(x => x));
        }

        [Fact]
        public void Prop_ScalarOfTheCallersType()
        {
            // Sige3AppBase.AfterUpdate casts it to bool; this database's IDs step by one.
            Assert.False((bool)Db.PropertiesProvider.BDIsMulti());
        }

        [Fact]
        public void FailedCall_ShowsInTheProgramsOutput_CallerGetsNoValue()
        {
            var output = new System.IO.StringWriter();
            var console = Console.Out;
            // The error is written to the console, so output is captured here and restored in
            // finally even if the call throws.
            Console.SetOut(output);
            object r;
            try
            {
                r = Db.ScalarSP("propNoSuchProcedure", new object[] { 1 });
            }
            finally
            {
                Console.SetOut(console);
            }
            // The failed call returns null instead of throwing.
            Assert.Null(r);
            Assert.Contains("Error Sige3Database Sige3: CALL `propNoSuchProcedure`(@p0): MySqlException", output.ToString());
        }

        [Fact]
        public void Transaction_InnerCommitWaitsForTheStarter_StartersRollbackUndoesAll()
        {
            // The second start and the commit after it are nested inside this first start, so that
            // commit does not end the transaction.
            Db.StartTransactionIfStartedByMe(true);
            long outer = New(NewUser()).Insert();
            Db.StartTransactionIfStartedByMe(true);
            long inner = New(NewUser()).Insert();
            Db.CommitIfStartedByMe(true);
            // A thread of its own: a task waited on may run inline on this thread, inside the transaction.
            bool seenOutside = true;
            // seenOutside starts true, so the assertion passes only if this thread ran and did not
            // find the inner row.
            var other = new Thread(() => seenOutside = new UtilizadorSuspensao(Db).Select(inner));
            other.Start();
            other.Join();
            // The starter's rollback also removes the inner row, even though it was committed.
            Db.RollbackIfStartedByMe(true);

            Assert.True(outer > 0 && inner > 0);
            Assert.False(seenOutside);
            Assert.False(Db.IsInTransaction);
            Assert.False(new UtilizadorSuspensao(Db).Select(outer));
            Assert.False(new UtilizadorSuspensao(Db).Select(inner));
        }

        [Fact]
        public void Transaction_ListLoadsWhenItsItemsReadTheDatabaseClock()
        {
            // PortalInformacao's constructor reads Sige3AppBase.Now while the list reads its rows.
            long key = NewUser();
            // Inserted before the transaction so the rollback leaves it, and the list loaded
            // inside must find exactly this row.
            Assert.True(new PortalInformacao(Db) { refPortalChaveLocalizacao = key, Titulo = "Aviso" }.Insert() > 0);
            Db.StartTransactionIfStartedByMe(true);
            var list = new PortalInformacaoList(Db);
            list.SelectRowByrefPortalChaveLocalizacao(key);
            Db.RollbackIfStartedByMe(true);
            Assert.Single(list);
        }
    }
}
