/*
 * Checks the slide graders of two presentation modules on generated .pptx files. The extern alias
 * pp160 makes the second assembly's ExamChecker, whose namespace matches the first, reachable as
 * PP160. GraderTests grade one unit per case and compare the total with the sum of deductions.
 * RuleTests unpack a deck, rebuild its presentation.xml as a node tree, and query relationships
 * and slides through the helpers.
 */
extern alias pp160;
using System.IO;
using System.Linq;
using System.Xml;
using TORSALIO.Core;
using TORSALIO.SelleVan.Modules;
using Xunit;
using PP160 = pp160::TORSALIO.SelleVan.Modules;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M04PP00.Tests
{
    public class GraderTests
    {
        static readonly string[] Beach = { "長灘島旅遊資訊", "關於長灘島", "如何前往", "精選飯店", "自然景觀", "娛樂活動", "美食購物" };
        /// <summary>
        /// The same titles, with the second one moved to the end, so the slide that belongs in
        /// position 2 sits in position 7.
        /// </summary>
        static readonly string[] BeachUnsorted = { "長灘島旅遊資訊", "如何前往", "精選飯店", "自然景觀", "娛樂活動", "美食購物", "關於長灘島" };

        // 009：q01-2 要求「關於長灘島」移到第 2 張投影片；錯時扣 35 分並指向第 7 張。
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void M04PP00GradesSlideOrder(bool right)
        {
            string file = Pptx.Write(Pptx.Temp(), right ? Beach : BeachUnsorted);
            ExamChecker ec = new ExamChecker(file);
            // This checker takes the series and a category index; the checker under the PP160
            // alias takes only the series.
            ec.ComputeScores("Q01", 0);

            Assert.Equal(10, ec.lsQR.Count);
            QuestionResult unit = ec.lsQR.Find(QuestionResult.byUnitIt("q01-2"));
            Assert.Equal(right, unit.ri.Count == 0);
            if (!right) Assert.Contains(unit.ri, r => r.ErrMsg.Contains("關於長灘島") && r.TotalScores == -35 && r.location == "Slides=7");
            // getTotalScores 傳回各單元扣分的合計
            Assert.Equal(ec.lsQR.Sum(q => q.ri.Sum(r => r.TotalScores)), ec.getTotalScores());
        }

        // 010：p1101 要求以大綱新增的投影片（介紹、何謂、常見）。
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void M04PP160GradesOutlineSlides(bool right)
        {
            // The right deck holds the three expected outline titles and the wrong one holds
            // unrelated titles. The failure must name the ODF.txt outline and deduct 10.
            string file = Pptx.Write(Pptx.Temp(), right ? new[] { "ODF介紹", "何謂ODF", "常見的文件格式" } : new[] { "第一張", "第二張", "第三張" });
            PP160.ExamChecker ec = new PP160.ExamChecker(file);
            ec.ComputeScores("p11");

            Assert.Equal(10, ec.lsQR.Count);
            PP160.QuestionResult unit = ec.lsQR.Find(PP160.QuestionResult.byUnitIt("p1101"));
            Assert.Equal(right, unit.ri.Count == 0);
            if (!right) Assert.Contains(unit.ri, r => r.ErrMsg.Contains("ODF.txt") && r.TotalScores == -10);
            // getTotalScores 傳回各單元扣分的合計
            Assert.Equal(ec.lsQR.Sum(q => q.ri.Sum(r => r.TotalScores)), ec.getTotalScores());
        }
    }

    public class RuleTests
    {
        // 解壓後的簡報：ExamChecker 解壓到暫存區，CustomScript 由 presentation.xml 找投影片。
        static CustomScript Unpacked(string file)
        {
            // The instance is discarded; constructing it is what unpacks the file into the temp
            // folder read below.
            new ExamChecker(file);
            // The helpers resolve relationship parts through this static file name, so it must be
            // set before any lookup.
            TORSALIONodeHelper.DocFileName = file;
            TORSALIONode root = new TORSALIONode();
            // The unpacked folder is named by the MD5 of the file path, under the module temp
            // directory.
            using (StreamReader sr = new StreamReader(Path.Combine(new TORSALIO.Buffer.BufferManager().getModuleTmpDirectory(), TORSALIO.Security.DataCryptor.getMD5(file), "ppt", "presentation.xml")))
                root.AddNode("p:presentation", XmlReader.Create(sr), 0);
            // A second checker instance is handed to the CustomScript, and the tree built above
            // becomes its root at level 0.
            CustomScript cs = new CustomScript(new ExamChecker(file));
            cs.setRootNode(root, 0);
            return cs;
        }

        [Theory]
        [InlineData("ppt\\_rels\\presentation.xml.rels", "rId3", "slides/slide1.xml")]
        [InlineData("ppt\\_rels\\presentation.xml.rels", "rId9", "")]
        [InlineData("ppt\\slides\\_rels\\slide9.xml.rels", "rId1", "")]
        public void RelationshipTargetOfPart(string rels, string id, string target)
        {
            // Uses a two-slide deck. rId3 resolves to the first slide, while an unknown id and the
            // rels part of a slide that does not exist both give an empty string.
            Unpacked(Pptx.Write(Pptx.Temp(), "一", "二"));
            Assert.Equal(target, TORSALIONodeHelper.getRelationshipTarget(rels, id));
        }

        // 第 n 張投影片：[0] 投影片、[2] 版面配置、[4] 母片、[5] 母片的關聯、[6] 佈景主題；超出張數時全為 null。
        [Fact]
        public void SlideLookupFollowsRelationships()
        {
            CustomScript cs = Unpacked(Pptx.Write(Pptx.Temp(), "一", "二"));

            // The index is zero-based: 1 is the slide titled 二, and 2 is past the end of the
            // two-slide deck.
            var second = cs.getSlideNode(null, 1);
            Assert.NotNull(TORSALIONodeHelper.SearchNodeByValueContains(second[0], "a:t", "二"));
            Assert.Equal("p:sldLayout", second[2].name);
            Assert.Equal("p:sldMaster", second[4].name);
            Assert.NotNull(TORSALIONodeHelper.SearchNodeByAttrVal(second[5], "Relationship", "Target", "../slideLayouts/slideLayout1.xml"));
            Assert.NotNull(second[6]);

            Assert.All(cs.getSlideNode(null, 2).Values, Assert.Null);
        }
    }
}
