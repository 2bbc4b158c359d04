using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

namespace AplikacjaWPF_LinqToSQL.Tests
{
    // Each test starts its own SQL Server stand-in (stubs/SqlServer), so its own empty database.
    public class ListaOsob1DataContextTests : IDisposable
    {
        readonly Process serwer;
        readonly ListaOsob1DataContext bazaDanych;

        public ListaOsob1DataContextTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var program = typeof(ListaOsob1DataContextTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "SqlServer").Value;
            serwer = Process.Start(new ProcessStartInfo("dotnet", $"\"{program}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true });
            serwer.StandardOutput.ReadLine(); // listening
            // Pooling is off, so no pooled connection outlives this test's server.
            bazaDanych = new ListaOsob1DataContext($"Data Source=127.0.0.1,{port};User ID=test;Password=test;Pooling=false");
        }

        public void Dispose()
        {
            // The context goes first so its connection closes before the server process is killed.
            bazaDanych.Dispose();
            serwer.Kill();
        }

        void DodajOsobę(int id, int wiek) =>
            bazaDanych.ExecuteCommand("INSERT INTO [dbo].[Osoba] ([Id], [Imię], [Nazwisko], [Wiek]) VALUES ({0}, {1}, {2}, {3})", id, "Jan", "Kowalski", wiek);

        /// <summary>
        /// No column list, so the four values follow the table's column order; the last two are
        /// fixed.
        /// </summary>
        void DodajRozmowę(int idOsoby, int idRozmowy) =>
            bazaDanych.ExecuteCommand("INSERT INTO [dbo].[ListaRozmów] VALUES ({0}, {1}, {2}, {3})", idOsoby, idRozmowy, 7, 60);

        [Fact]
        public void TheWindowListsPeopleAndEachPersonsOwnCalls()
        {
            DodajOsobę(1, 30);
            DodajOsobę(2, 40);
            DodajRozmowę(1, 10);
            DodajRozmowę(2, 20);
            DodajRozmowę(1, 11);

            // Reading through IListSource gets the rows the way a data-bound list does; each
            // person's calls are read the same way.
            var osoby = ((IListSource)bazaDanych.Osobas).GetList().Cast<Osoba>().ToList();

            Assert.Equal(new[] { 1, 2 }, osoby.Select(o => o.Id));
            Assert.Equal(new[] { 10, 11 }, ((IListSource)osoby[0].ListaRozmóws).GetList().Cast<ListaRozmów>().Select(r => r.IdRozmowy).OrderBy(id => id));
            Assert.Equal(new[] { 20 }, ((IListSource)osoby[1].ListaRozmóws).GetList().Cast<ListaRozmów>().Select(r => r.IdRozmowy));
        }

        [Fact]
        public void ACallOfAPersonNotInOsobaIsRefused()
        {
            // The database starts empty, so person 1 does not exist and the insert of its call
            // must be refused.
            Assert.Throws<SqlException>(() => DodajRozmowę(1, 10));
        }

        [Fact]
        public void OsobyStarszesHoldsOnlyPeopleAgedSixtyAndOver()
        {
            // 59 and 60 straddle the limit: 60 is in, 59 is out.
            DodajOsobę(1, 59);
            DodajOsobę(2, 60);
            DodajOsobę(3, 75);

            Assert.Equal(new[] { 2, 3 }, bazaDanych.OsobyStarszes.Select(o => o.Id).OrderBy(id => id));
        }

        [Fact]
        public void PobierzOsobyStarszeGivesThePeopleOfTheView()
        {
            DodajOsobę(1, 59);
            DodajOsobę(2, 60);

            Assert.Equal(new[] { 2 }, bazaDanych.PobierzOsobyStarsze().Select(o => o.Id));
        }

        [Fact]
        public void PobierzOsobyStarszeNiżGivesOnlyPeopleOlderThanTheAge()
        {
            DodajOsobę(1, 40);
            DodajOsobę(2, 41);

            Assert.Equal(new[] { 2 }, bazaDanych.PobierzOsobyStarszeNiż(40).Select(o => o.Id));
            // A null age matches nobody, so the result must be empty.
            Assert.Empty(bazaDanych.PobierzOsobyStarszeNiż(null));
        }

        [Fact]
        public void TwórzTabelęFakturyCreatesTheEmptyTableOnce()
        {
            Assert.Equal(0, bazaDanych.TwórzTabelęFaktury());
            Assert.Equal(0, bazaDanych.ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[Faktury]").Single());
            // The table now exists, so creating it a second time must fail.
            Assert.Throws<SqlException>(() => bazaDanych.TwórzTabelęFaktury());
        }
    }
}
