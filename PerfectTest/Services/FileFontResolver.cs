/*
 * Supplies PdfSharpCore with font bytes from resources embedded in this assembly. ResolveTypeface
 * passes each family name through unchanged as the face name, and GetFont then looks that name up
 * by resource-name suffix.
 */
using PdfSharpCore.Fonts;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PerfectTest.Services
{
    public class FileFontResolver : IFontResolver
    {
        public string DefaultFontName => throw new NotImplementedException();

        public byte[] GetFont(string faceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // The first embedded resource whose name ends with the face name wins, ignoring case.
            // For example, "Arial.ttf" would match "PerfectTest.Fonts.Arial.ttf". With no match,
            // resourceName is null and the stream lookup below throws.
            var resourceName = assembly.GetManifestResourceNames()?.FirstOrDefault(r => r.EndsWith(faceName, StringComparison.OrdinalIgnoreCase));
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    reader.BaseStream.CopyTo(memoryStream);
                    return memoryStream.ToArray();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            // The bold and italic flags are not used, so every style of a family resolves to the
            // same face bytes.
            return new FontResolverInfo(familyName);
        }
    }
}
