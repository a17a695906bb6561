/*
 * Keeps one shared, lazily created store of catering parameters keyed by ECateringParamName.
 * Callers set values with InitValue and read them with GetValue.
 */
namespace BRILAVIO.BriroVio.Client.Catering.Support {
    using System.Collections.Generic;

    public class CateringParams {

        static CateringParams _instance;

        private Dictionary<ECateringParamName, object> _params;
        public static CateringParams Instance {
            get {
                if (_instance == null) {
                    _instance = new CateringParams();

                }
                return _instance;
            }
        }

        private CateringParams() {
            _params = new Dictionary<ECateringParamName, object>();
        }

        public object GetValue(ECateringParamName cateringParamsName) {
            if (_params.ContainsKey(cateringParamsName)) {
                return _params[cateringParamsName];
            }
            // Null is returned both for a key never set and for one set to null, so callers can't
            // tell the two apart.
            return null;
        }

        public void InitValue(ECateringParamName cateringParamsName, object initValue) {
            if (_params.ContainsKey(cateringParamsName)) {
                // Removing first lets a repeated key replace its value, because Dictionary.Add
                // throws on a duplicate key.
                _params.Remove(cateringParamsName);
            }
            _params.Add(cateringParamsName, initValue);
        }
    }
}
