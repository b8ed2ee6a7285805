/*
 * Serializable exam model: an exam holds questions, each question holds categories, each category
 * holds ordered steps, and steps carry file attachments as StepFile records with Base64 content.
 * Commander's copy command reads the first step's attachments, matching FileName
 * case-insensitively and decoding Base64Data.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.Systems.QCreator.Professional
{
    [Serializable]
    public class ExamData
    {
        public string ExamName = "";
        public string ExamId = "";
        public List<Question> lsQuestion = new List<Question>();
        public List<StepFile> lsAttachment = new List<StepFile>();
        public List<StepFile> lsImages = new List<StepFile>();
    }

    [Serializable]
    public class Question
    {
        public string QuestionName = "";
        public List<Category> lsCategory = new List<Category>();
    }

    [Serializable]
    public class Category
    {
        public string Base64MainDesc = "";
        public string CategoryName = "";
        public List<Step> lsSteps = new List<Step>();
    }

    [Serializable]
    public class Step
    {
        public string StepId = "";
        public string StepName = "";
        public List<string> lsFileName = new List<string>();       
        public string HTMLDesc = "";
        public List<string> lsImages = new List<string>();
        public List<StepFile> lsAttachmentMaterial = new List<StepFile>();
    }

    [Serializable]
    public class StepFile
    {
        public string FileName = "";
        public string ExtName = "";
        /// <summary>
        /// Holds the file bytes encoded as Base64; Commander decodes it with
        /// Convert.FromBase64String before writing.
        /// </summary>
        public string Base64Data = "";
    }
}
