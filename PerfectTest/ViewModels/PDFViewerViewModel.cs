/*
 * Gives the PDF viewer page a title and a stream over a PDF embedded in the app assembly. The
 * two-argument constructor opens the resource named "PerfectTest.eBook." plus the file name, e.g.
 * "Sample.pdf" gives "PerfectTest.eBook.Sample.pdf". Setting PdfDocumentStream raises
 * PropertyChangedEx.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace PerfectTest.ViewModels
{
    public class PDFViewerViewModel : BaseViewModel
    {
        Stream m_pdfDocumentStream = null;

        public event PropertyChangedEventHandler PropertyChangedEx;
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChangedEx != null)
            {
                PropertyChangedEx(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public PDFViewerViewModel()
        {
        }

        public PDFViewerViewModel(string pageTitle, string pdfFileName)
        {
            Title = pageTitle;
            // GetManifestResourceStream returns null when no resource has that name, and the
            // property is then null.
            m_pdfDocumentStream = typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream("PerfectTest.eBook." + pdfFileName);
        }

        public Stream PdfDocumentStream
        {
            get
            {
                return this.m_pdfDocumentStream;
            }

            set
            {
                this.m_pdfDocumentStream = value;
                this.NotifyPropertyChanged("PdfDocumentStream");
            }
        }
    }
}
