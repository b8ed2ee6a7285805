/*
 * Grades a Word .docx by unzipping it into a per-document folder under the module temp directory,
 * parsing word\document.xml from its w:body element into a TORSALIONode tree, and reading the mail
 * merge query and data source from word\settings.xml and its relationships file. The constructor
 * calls SetDocumentRoot, which extracts the file, calls SetMailMerge and loads the tree.
 * ComputeScores then hands the tree to CustomScript and appends one QuestionResult per item to
 * lsQR. RootNode is null whenever loading fails, and CustomScript receives it as it is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// Word 文件的評分主程式：解壓縮 .docx，讀入 word\document.xml (以 w:body 為根)，
    /// 再依單元代號(w11、w12、w21 ...)執行 CustomScript 的 10 個評分項目。
    /// </summary>
    public class ExamChecker
    {
        public Microsoft.Office.Interop.Word._Application doc = null;
        /// <summary>
        /// Tree rooted at w:body of document.xml; every failure path of SetDocumentRoot sets it to
        /// null.
        /// </summary>
        TORSALIONode RootNode = null;
        TORSALIO.Buffer.BufferManager bm = new Buffer.BufferManager();
        String DecompressedRoot = "";
        public String DocFile = "";
        /// <summary>
        /// Grows with every ComputeScores call and nothing here clears it, so a second call adds
        /// another ten entries.
        /// </summary>
        public List<QuestionResult> lsQR = new List<QuestionResult>();

        /// <summary>
        /// 合併列印的資料來源 (word\settings.xml 的 w:mailMerge)
        /// </summary>
        public String MailMergeFromSource = "";
        /// <summary>
        /// 合併列印的查詢指令，去掉空白與 ` 符號，例如 SELECT*FROM...WHERE((田賽='跳遠'))ORDERBY性別DESC
        /// </summary>
        public String MailMergeQuery = "";

        public ExamChecker(String docFileName)
        {
            // A path that exists as given is used directly; anything else is taken as a name
            // relative to the module temp directory.
            if (File.Exists(docFileName))
                SetDocumentRoot(docFileName);
            else
                SetDocumentRoot(bm.getModuleTmpDirectory() + docFileName);
        }

        /// <summary>
        /// 單元代號的前三碼決定題組，逐一加入 10 個項目的結果 (w1101 ... w1110)
        /// </summary>
        public void ComputeScores(String scriptId)
        {
            CustomScript cs = new CustomScript(this);
            cs.setRootNode(RootNode);

            // The first three characters, lowercased, pick the unit, and a scriptId shorter than
            // three characters makes Substring throw. Example: "W2105" gives "w21" and item ids
            // "w2101" through "w2110", since "00" pads 1 to "01" and leaves 10 as "10".
            string unitId = scriptId.ToLower().Substring(0, 3);
            // A prefix other than the six listed adds nothing to lsQR.
            switch (unitId)
            {
                case "w11":
                case "w12":
                case "w21":
                case "w22":
                case "w31":
                case "w32":
                    for (int i = 1; i <= 10; i++)
                    {
                        string id = unitId + i.ToString("00");
                        lsQR.Add(new QuestionResult(id, cs.CheckCustomScript(id, DocFile)));
                    }
                    break;
            }
        }

        /// <summary>
        /// Deletes the folder's contents depth first but keeps the folder itself.
        /// </summary>
        private void CleanFolder(String FolderName)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(FolderName);
                foreach (FileInfo fi in di.GetFiles())
                {
                    // Delete throws on a read-only file, so the flag is cleared first.
                    fi.IsReadOnly = false;
                    fi.Delete();
                }
                foreach (DirectoryInfo subdi in di.GetDirectories())
                {
                    // Each subfolder is emptied recursively first, because DirectoryInfo.Delete
                    // without the recursive flag fails on a non-empty folder.
                    CleanFolder(subdi.FullName);
                    subdi.Delete();
                }
            }
            catch
            { }
        }

        public Boolean SetDocumentRoot(String DocFile)
        {
            // DocFile is stored before the existence check, so it holds the last path passed in
            // even when loading fails.
            this.DocFile = DocFile;
            // The folder name comes from DataCryptor.getMD5 of the path, so each document path
            // maps to its own extraction folder and repeated loads of one path reuse it.
            DecompressedRoot = bm.getModuleTmpDirectory() + TORSALIO.Security.DataCryptor.getMD5(DocFile) + "\\";

            if (!File.Exists(DocFile))
            {
                RootNode = null;
                return false;
            }

            if (Directory.Exists(DecompressedRoot))
            {
                CleanFolder(DecompressedRoot);
            }
            try
            {
                TORSALIO.Security.DataCryptor.ZipDecompress(DocFile, DecompressedRoot);

                // Runs before the document.xml check, so the mail merge fields can be set even
                // when the method then returns false; an exception here also makes it return
                // false.
                SetMailMerge();

                if (File.Exists(DecompressedRoot + "word\\document.xml"))
                {
                    RootNode = getNode(DecompressedRoot + "word\\document.xml", "w:body");
                    return true;
                }
                else
                {
                    RootNode = null;
                    return false;
                }
            }
            catch (Exception err)
            {
                RootNode = null;
                return false;
            }
        }

        /// <summary>
        /// 讀取合併列印設定：查詢指令 (w:query) 與資料來源 (w:dataSource 的關聯目標)
        /// </summary>
        private void SetMailMerge()
        {
            TORSALIONode settings = getNode(DecompressedRoot + "word\\settings.xml", "w:settings");
            // MailMergeQuery and MailMergeFromSource are only assigned when matching elements
            // exist, so values from an earlier document stay when this one has none.
            TORSALIONode mailMerge = settings.subnodes.Find(settings.ByName("w:mailMerge"));
            if (mailMerge == null)
                return;

            TORSALIONode query = mailMerge.subnodes.Find(mailMerge.ByName("w:query"));
            if (query != null)
            {
                // Example: a w:val of "SELECT * FROM `Sheet1$`" is stored as "SELECT*FROMSheet1$".
                TORSALIOAttribute val = query.attributes.Find(query.ByAttrName("w:val"));
                if (val != null)
                    MailMergeQuery = val.value.Replace(" ", "").Replace("`", "");
            }

            TORSALIONode dataSource = mailMerge.subnodes.Find(mailMerge.ByName("w:dataSource"));
            if (dataSource != null)
            {
                TORSALIOAttribute rid = dataSource.attributes.Find(dataSource.ByAttrName("r:id"));
                // w:dataSource holds only a relationship id; the path is the Target of the
                // Relationship with the same Id in settings.xml.rels, percent-decoded by
                // Uri.UnescapeDataString.
                TORSALIONode rels = getNode(DecompressedRoot + "word\\_rels\\settings.xml.rels", "Relationships");
                foreach (TORSALIONode rel in rels.subnodes)
                {
                    TORSALIOAttribute id = rel.attributes.Find(rel.ByAttrName("Id"));
                    TORSALIOAttribute target = rel.attributes.Find(rel.ByAttrName("Target"));
                    // If several relationships share the id, the last one in file order wins.
                    if (rid != null && id != null && target != null && id.value == rid.value)
                        MailMergeFromSource = Uri.UnescapeDataString(target.value);
                }
            }
        }

        /// <summary>
        /// Returns an empty node when the file is missing, never null.
        /// </summary>
        TORSALIONode getNode(String sFilePath, String NodeName)
        {
            TORSALIONode sn = new TORSALIONode();
            if (File.Exists(sFilePath))
            {
                string strContent = System.IO.File.ReadAllText(sFilePath, System.Text.Encoding.UTF8);
                XmlReader xmlRdr = XmlReader.Create(new StringReader(strContent));
                sn.AddNode(NodeName, xmlRdr, 0);
            }
            return sn;
        }
    }
}
