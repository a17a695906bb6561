/*
 * Holds the result of one fingerprint extraction: the template bytes, the size reported for them
 * and the quality score. FingerPrintManager fills it from the scanner and passes it on inside
 * FingerPrintReadEventArgs.
 */
namespace BRILAVIO.BriroVio.Client.Access
{
    public class FingerPrintExtractValues
    {
        byte[] template;
        int templateSize;
        int enrollQuality;

        public byte[] Template
        {
            get { return this.template; }
        }
        public int TemplateSize
        {
            get { return this.templateSize; }
        }
        public int EnrollQuality
        {
            get { return this.enrollQuality; }
            // EnrollQuality is the only value a consumer can change after construction.
            set { this.enrollQuality = value; }
        }

        public FingerPrintExtractValues(byte[] template, int templateSize, int enrollQuality)
        {
            this.template = template;
            this.templateSize = templateSize;
            this.enrollQuality = enrollQuality;
        }
    }
}
