namespace BRILAVIO.BriroVio.Client.Access {
    /// <summary>
    /// Groups a template, its size and an enroll quality, and only the quality can change after
    /// construction.
    /// </summary>
    public class ExtractValues {
        private byte[] _Template;

        private int _TemplateSize;

        private int _EnrollQuality;

        public byte[] Template {
            get {
                return this._Template;
            }
        }

        public int TemplateSize {
            get {
                return this._TemplateSize;
            }
        }

        public int EnrollQuality {
            get {
                return this._EnrollQuality;
            }
            set {
                this._EnrollQuality = value;
            }
        }

        public ExtractValues(byte[] Template, int TemplateSize, int EnrollQuality) {
            // The array reference is stored as passed, so later changes to the caller's array show
            // through Template.
            this._Template = Template;
            // Kept as given, not computed from Template.Length.
            this._TemplateSize = TemplateSize;
            this._EnrollQuality = EnrollQuality;
        }
    }
}
