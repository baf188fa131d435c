/*
 * Tests for the service-call history stores, the StrJu change notification and the descending time
 * sort. Each store test builds a fresh temporary tree in its constructor: a copy of the source
 * folder, with the working directory two levels below it. Dispose then restores the original
 * working directory and deletes the tree. The store tests show only that each store finds its XML
 * file at root/source from that working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WpfApplication13;
using WpfApplication13.BindMode;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The service-call history stores, run from a working directory two folders below a copy of
    /// the shipped source folder, as the program is run from bin\Debug.
    /// </summary>
    public class ServiceCallStoreTests : IDisposable
    {
        private readonly string home = Directory.GetCurrentDirectory();
        /// <summary>
        /// A random folder name gives every test instance its own tree, so files written by one
        /// test never reach another.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ServiceCallStoreTests()
        {
            string source = Path.Combine(root, "source");
            Directory.CreateDirectory(source);
            // Copies the shipped XML files from the "source" folder beside the test binaries into
            // the temporary tree.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "source")))
                File.Copy(file, Path.Combine(source, Path.GetFileName(file)));
            // Working from root/bin/Debug, a path two folders up points at root/source, which is
            // where the assertion after Save reads the file.
            string work = Path.Combine(root, "bin", "Debug");
            Directory.CreateDirectory(work);
            Directory.SetCurrentDirectory(work);
        }

        public void Dispose()
        {
            // The working directory is restored before the delete, so the folder being removed is
            // no longer in use.
            Directory.SetCurrentDirectory(home);
            Directory.Delete(root, true);
        }

        private static Mode1 Call(int id, string time)
        {
            // MId and Id_H_2 are given the same value, and the number is reused in Str_Num.
            return new Mode1 { MId = id, Id_H_2 = id, Str_Num = id + "号", Str_Make = "茶水", Str_Address = "等待接收", Str_Time = time };
        }

        [Theory]
        [InlineData(typeof(BLL_M), "xServer.xml")]
        [InlineData(typeof(BLL_M_N), "xServer_N.xml")]
        public void StoreAddsListsAndEmpties(Type store, string file)
        {
            var bll = (XML_Base<Mode1>)Activator.CreateInstance(store);
            Assert.Equal(1, bll.AddItem(Call(2, "09:00:00")));
            Assert.Equal(1, bll.AddItem(Call(7, "10:00:00")));

            List<Mode1> list = bll.ListItem;
            // The store is expected to list the most recently added call first: 7 is added last,
            // so it comes before 2.
            Assert.Equal(new[] { 7, 2 }, list.Select(m => m.MId));
            Assert.Equal("10:00:00", list[0].Str_Time);

            // Saving an empty list still writes a file whose root is roots, as the read-back below
            // checks.
            Assert.Equal(1, bll.Save(new List<Mode1>()));
            Assert.Empty(bll.ListItem);
            Assert.Contains("roots", File.ReadAllText(Path.Combine(root, "source", file)));
        }

        [Fact]
        public void SavingTheStoresOwnListSucceedsAndKeepsIt()
        {
            var bll = new BLL_M();
            bll.AddItem(Call(2, "09:00:00"));
            List<Mode1> list = bll.ListItem;
            // Passes the very list the store returned, checking that saving it does not empty it.
            Assert.Equal(1, bll.Save(list));
            Assert.Single(list);
            Assert.Single(bll.ListItem);
        }

        private class StoreById : BLL_M
        {
            /// <summary>
            /// Finds a record by MId in the current list, so DeleteItem(3) can locate the call
            /// added in the test below.
            /// </summary>
            public override Mode1 GetItemById(int id) { return ListItem.Find(m => m.MId == id); }
        }

        [Fact]
        public void DeletingTheLastRecordEmptiesTheFile()
        {
            var bll = new StoreById();
            bll.AddItem(Call(3, "09:00:00"));
            Assert.Equal(1, bll.DeleteItem(3));
            // A new store reads the file again, so the delete must have been written to disk.
            Assert.Empty(new BLL_M().ListItem);
        }

        [Fact]
        public void AddItemReturnsZeroWhenTheRootIsNotRoots()
        {
            // A root element other than roots makes AddItem return 0.
            File.WriteAllText(Path.Combine(root, "source", "xServer.xml"), "<meetings />");
            Assert.Equal(0, new BLL_M().AddItem(Call(1, "09:00:00")));
        }

        [Fact]
        public void ListItemThrowsOnANonNumericId()
        {
            // MId holds "x", so the numeric parse while listing throws FormatException.
            File.WriteAllText(Path.Combine(root, "source", "xServer_N.xml"),
                "<roots><meeting><MId>x</MId><Id_H_2>1</Id_H_2><Str_Num /><Str_Make /><Str_Address /><Str_Time /></meeting></roots>");
            Assert.Throws<FormatException>(() => new BLL_M_N().ListItem);
        }
    }

    public class BindingTests
    {
        [Fact]
        public void StrJuNotifiesUnderItsOwnName()
        {
            var b = new BindingRenmeRen();
            string name = null;
            b.PropertyChanged += (s, e) => name = e.PropertyName;
            b.StrJu = "x";
            Assert.Equal(nameof(BindingRenmeRen.StrJu), name);
        }
    }

    public class CallOrderTests
    {
        [Fact]
        public void CallsSortByTimeNewestFirst()
        {
            var list = new List<Mode1>
            {
                new Mode1 { MId = 1, Str_Time = "09:05:00" },
                new Mode1 { MId = 2, Str_Time = "10:00:00" },
                new Mode1 { MId = 3, Str_Time = "08:59:59" },
            };
            // Compares Str_Time as text in descending order: "10:00:00" > "09:05:00" > "08:59:59"
            // gives ids 2, 1, 3.
            list.Sort(new Preface<Mode1>(new Mode1(), "Str_Time", PrefaceInfo.Direction.DESC));
            Assert.Equal(new[] { 2, 1, 3 }, list.Select(m => m.MId));
        }
    }
}
