/*
 * Core library tests. Recoveror must round-trip saved exam progress through exam.dat in the
 * program folder, and an unrestorable exam.dat must make initFromFile return false and delete the
 * file. TORSALIONode.AddNode must build a tree with parent and sibling links from an XmlReader. A
 * named BufferManager's clearBuffer must remove a file written to the module temp directory
 * reported by an unnamed manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TORSALIO.Buffer;
using TORSALIO.Core;
using Xunit;

// The test classes share the program folder, and Mono can crash when two threads load the same assemblies at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Core.Tests
{
    public class RecovororTests
    {
        private static string ExamFile => Path.Combine(Application.StartupPath, "exam.dat");

        [Fact]
        public void SavedStateIsRestored()
        {
            // Both Recoveror tests write check.md with the same content before any Recoveror is
            // created.
            File.WriteAllText(Path.Combine(Application.StartupPath, "check.md"), "machine-key");
            Recoveror saved = new Recoveror();
            // One group result worth 7 and category A is saved, along with position 3, two
            // statuses and 120 seconds elapsed. The test later checks these values on the restored
            // copy.
            saved.init(new PAssessment(), new List<List<GroupResult>> { new List<GroupResult> { new GroupResult { Scores = 7, CategoryName = "A" } } },
                new List<int> { 2 }, 3, new List<string> { "a.docx" }, new List<Status> { Status.Correct, Status.Wrong }, 1, 120, "T0001", "丙級");
            saved.saveToFile();

            Recoveror restored = new Recoveror();
            // A fresh instance reads back what saveToFile stored; the positions, elapsed time,
            // subject, score and status order must all match.
            Assert.True(restored.initFromFile());
            Assert.Equal(3, restored.CurrentPos);
            Assert.Equal(120, restored.TimeElapsed);
            Assert.Equal("T0001", restored.SubjectId);
            Assert.Equal(7, restored.lsGroupResults[0][0].Scores);
            Assert.Equal(new List<Status> { Status.Correct, Status.Wrong }, restored.QuestionStatus);
        }

        [Fact]
        public void UnreadableStateIsDeleted()
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, "check.md"), "machine-key");
            // This content is valid Base64, but initFromFile is expected to be unable to restore
            // state from it.
            File.WriteAllText(ExamFile, Convert.ToBase64String(new byte[48]));
            Assert.False(new Recoveror().initFromFile());
            // A rejected state file must not survive for the next start.
            Assert.False(File.Exists(ExamFile));
        }
    }

    public class TORSALIONodeTests
    {
        [Fact]
        public void AddNodeBuildsTheDocumentTree()
        {
            string xml = "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>"
                + "<w:p><w:pPr><w:jc w:val=\"center\"/></w:pPr><w:r><w:t>Title</w:t></w:r></w:p>"
                + "<w:p><w:r><w:t>Body</w:t></w:r></w:p><w:sectPr/></w:body></w:document>";
            TORSALIONode root = new TORSALIONode();
            // Reading starts at the element named w:body at depth 0, and the root becomes that
            // element.
            root.AddNode("w:body", XmlReader.Create(new StringReader(xml)), 0);

            Assert.Equal("w:body", root.name);
            Assert.Equal(new[] { "w:p", "w:p", "w:sectPr" }, root.subnodes.ConvertAll(n => n.name));
            TORSALIONode first = root.subnodes[0];
            Assert.Same(root, first.ParentNode);
            // Siblings are linked both ways: the first paragraph's NextNode is the second, and the
            // second's PreviousNode is the first.
            Assert.Same(root.subnodes[1], first.NextNode);
            Assert.Same(first, root.subnodes[1].PreviousNode);
            // ByName and ByAttrName return predicates that are passed to List.Find.
            TORSALIONode jc = first.subnodes.Find(first.ByName("w:pPr")).subnodes[0];
            Assert.Equal("center", jc.attributes.Find(jc.ByAttrName("w:val")).value);
            // The text is reached through paragraph, then run, then text node, and is stored in
            // value.
            Assert.Equal("Body", root.subnodes[1].subnodes[0].subnodes[0].value);
        }
    }

    public class BufferManagerTests
    {
        [Fact]
        public void ModuleClearRemovesWhatUnnamedManagersWrote()
        {
            BufferManager module = new BufferManager("core-test-module");
            string copy = new BufferManager().getModuleTmpDirectory() + "GTCSF0611.xlsx";
            File.WriteAllText(copy, "x");
            // clearBuffer on the named manager must also remove the file written through the
            // unnamed manager's module directory.
            module.clearBuffer();
            Assert.False(File.Exists(copy));
        }
    }
}
