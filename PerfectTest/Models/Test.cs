/*
 * A test's metadata, questions and result texts, loaded whole from the save file when a test is
 * resumed.
 */
using System;
using System.Collections.Generic;

namespace PerfectTest.Models
{
    public class Test
    {
        public int Id { get; set; }
        public string Publisher { get; set; }
        public string AuthorInfo { get; set; }
        public string Version { get; set; }
        public DateTime LastUpdated { get; set; }
        public int TimeLimitMinutes { get; set; }
        public List<Question> Questions { get; set; }
        public string ResultDescription { get; set; }
        public string TitleResultsText { get; set; }
        public string FirstLineResultsText { get; set; }
        public string SecondLineResultsText { get; set; }
        public string SuccessText { get; set; }
        public string FailText { get; set; }
        /// <summary>
        /// Position to resume at; GetTestPageData reads its Value when a save file exists, so a
        /// saved test needs it set.
        /// </summary>
        public int? LastSelectedQuestion { get; set; }
        public bool ReviewMode { get; set; }
    }
}
