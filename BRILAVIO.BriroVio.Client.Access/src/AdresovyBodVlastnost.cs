/*
 * Holds one coded setting as a typed value plus a default. It checks both against the type its Kod
 * requires when it is built, then keeps them in step as the value is edited, hidden and shown
 * again. The seven-argument constructor stores the inputs, and CheckValues either rejects a wrong
 * type, which leads to ThrowIncorrectValueException, or fills missing values from per-code
 * fallbacks before the base OnConstructor runs. Later writes go through Hodnota, which drops nulls
 * while visible and sends input through GetCorrectValue, so a decimal becomes an int or a Perioda
 * for certain codes. EditValue exposes the inner number of a Perioda for editing. Visible moves
 * the value into hodnotaVychozi on hiding and back on showing, and changes are announced through
 * the base-class PropertyChanged method by property name.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Marked for runtime serialization, so every field must itself be serializable for an instance
    /// to serialize, including whatever objects are stored in hodnota and hodnotaVychozi.
    /// </summary>
    [Serializable]
    public class AdresovyBodVlastnost : BaseObject
    {
        /// <summary>
        /// Identifier returned by IdRecord; only the constructor sets it.
        /// </summary>
        private Guid recordId;
        /// <summary>
        /// Optional parent identifier returned by IdParent; null is accepted and stored as given.
        /// </summary>
        private Guid? parentId;
        /// <summary>
        /// Picks the branch in CheckValues and the conversions in GetCorrectValue. Nothing changes
        /// it after construction, so the allowed value type stays fixed for the life of the
        /// instance.
        /// </summary>
        private string kod;
        /// <summary>
        /// Holds the very list the caller passed in, and Typy hands it out without copying it, so a
        /// change made through either reference is seen through both.
        /// </summary>
        private List<int> typy;
        /// <summary>
        /// Ordering value exposed through Sort; nothing else in this class reads it.
        /// </summary>
        private int sort;
        /// <summary>
        /// Current value. After construction its runtime type matches what CheckValues demands for
        /// kod, and it is null while the property is hidden.
        /// </summary>
        private object hodnota;
        /// <summary>
        /// Default value, filled in by CheckValues when the caller gives none. Visible also uses it
        /// to park the current value while hidden, so after a hide/show cycle it may no longer hold
        /// the original default.
        /// </summary>
        private object hodnotaVychozi;
        /// <summary>
        /// Starts false, because no constructor sets it.
        /// </summary>
        private bool enabled;
        /// <summary>
        /// Display label used by ToString. No constructor sets it, so it stays null until assigned.
        /// </summary>
        private string nazev;
        /// <summary>
        /// Starts true, which is why the Hodnota setter refuses a null write until the property is
        /// hidden.
        /// </summary>
        private bool visible = true;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // Notifies only on a real change, so assigning the same flag twice raises
                // "Enabled" once.
                if (enabled == value)
                    return;

                enabled = value;
                PropertyChanged("Enabled");
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                // An unchanged flag returns early, so no park or restore happens and nothing is
                // announced.
                if (visible == value)
                    return;

                // Showing again: a null hodnota takes the parked value from hodnotaVychozi, while
                // a hodnota that is already non-null is kept as it is.
                if (value)
                {
                    // Example: after hiding a property whose value was true, hodnotaVychozi holds
                    // true and hodnota is null, so this line makes hodnota true again.
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;
                }
                else
                {
                    // Hiding: a non-null current value overwrites the default, and then hodnota is
                    // cleared. If hodnota was already null, the old default stays in place.
                    // Example: value true with default false gives default true and value null.
                    hodnotaVychozi = hodnota == null ? hodnotaVychozi : hodnota;
                    hodnota = null;
                }

                // Both fields are written directly rather than through Hodnota, so its null guard
                // and GetCorrectValue are skipped, and only "Visible" is announced, not "Hodnota".
                visible = value;
                PropertyChanged("Visible");
            }
        }

        /// <summary>
        /// The identity members have no setters, so recordId, parentId and kod stay as the
        /// constructor set them.
        /// </summary>
        public Guid IdRecord
        {
            get { return recordId; }
        }

        /// <summary>
        /// Nullable, so a record built without a parent returns null here.
        /// </summary>
        public Guid? IdParent
        {
            get { return parentId; }
        }

        public string Kod
        {
            get { return kod; }
        }

        public object Hodnota
        {
            get { return hodnota; }
            set
            {
                // Both sides are typed object, so == compares references. Passing the very same
                // instance returns early, but a freshly boxed bool or int equal to the current one
                // is a different box, so it is still stored and announced.
                if (hodnota == value)
                    return;

                // While visible, a null write is ignored silently unless the current value is an
                // EditRecord. Once hidden, null is let through. This keeps a visible property from
                // losing its value through a plain null assignment.
                if (value == null && Visible && !(hodnota is EditRecord))
                    return;

                // Decimal input is converted for the codes GetCorrectValue handles. Any other
                // input is stored unchanged, with no type check against the rules CheckValues
                // applied at construction.
                hodnota = GetCorrectValue(value);

                // Raised only after the converted value is stored, so a listener reading Hodnota
                // sees the new value.
                PropertyChanged("Hodnota");
            }
        }

        /// <summary>
        /// Editing view of Hodnota that unwraps a Perioda to its bare number. It decides by the
        /// type of HodnotaVychozi, not by the type of Hodnota.
        /// </summary>
        public object EditValue
        {
            get
            {
                // Example: with default Perioda(5, s) and Hodnota Perioda(7, s) this returns 7.
                // With a null Hodnota, or a default that is not a Perioda, the raw hodnota is
                // returned instead.
                if (HodnotaVychozi is Perioda && Hodnota != null)
                    return ((Perioda)Hodnota).Hodnota;

                return hodnota;
            }
            set
            {
                // Builds a new Perioda from the number and keeps the current unit, so 12m with
                // Hodnota Perioda(5, s) stores Perioda(12, s). The value must be a boxed decimal
                // and Hodnota must already hold a Perioda, or the casts throw. The decimal is
                // truncated toward zero, a value outside the int range throws OverflowException,
                // and GetCorrectValue passes the new Perioda through unchanged because it is not a
                // decimal.
                if (HodnotaVychozi is Perioda)
                    Hodnota = new Perioda((int)(decimal)value, ((Perioda)Hodnota).Jednotka);
                else
                    Hodnota = value;
            }
        }

        /// <summary>
        /// Turns a decimal coming from an editor into the type the code expects. Any other input,
        /// and every code not named here, is returned as it came in.
        /// </summary>
        private object GetCorrectValue(object value)
        {
            object result = value;
            // These four codes hold an int, matching their int checks in CheckValues.
            if (Kod == "v3065" || Kod == "v4065" || Kod == "v8022" || Kod == "v8024")
            {
                if (value is decimal)
                    result = (int)(decimal)value;
            }

            // These six codes hold a Perioda, matching their Perioda checks in CheckValues; the
            // number is wrapped together with a unit.
            if (Kod == "v2021" || Kod == "v2030" || Kod == "v3070" || Kod == "v4070" || Kod == "v3080" || Kod == "v4080")
            {
                if (value is decimal)
                {
                    // Takes the unit from the current value so that an edit changes only the
                    // number. A current value that is not a Perioda makes this cast throw.
                    Perioda perioda = Hodnota == null ? null : (Perioda)Hodnota;
                    // With no current value the unit falls back to PeriodaJednotka.s. Example: a
                    // null Hodnota and value 3m give Perioda(3, s); Hodnota Perioda(10, s) and
                    // value 3m also give Perioda(3, s) here.
                    PeriodaJednotka jednotka = perioda == null ? PeriodaJednotka.s : perioda.Jednotka;
                    result = new Perioda((int)(decimal)value, jednotka);
                }
            }

            return result;
        }

        /// <summary>
        /// Read-only from outside; its content changes only through CheckValues and Visible.
        /// </summary>
        public object HodnotaVychozi
        {
            get { return hodnotaVychozi; }
        }

        public List<int> Typy
        {
            get { return typy; }
        }

        /// <summary>
        /// Plain setter with no change notification, unlike Enabled, Visible and Hodnota.
        /// </summary>
        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        public string DisplayMember
        {
            get
            {
                // Null when there is no value, so ToString shows nothing after the colon for a
                // hidden or empty property.
                String result = null;

                // Goes through the Hodnota getter; for a Perioda or an enum value the text is
                // whatever that type's ToString produces.
                if (Hodnota != null)
                    result = Hodnota.ToString();

                return result;
            }
            // Assignments are accepted and thrown away, so writing to this property has no effect.
            set
            {
            }
        }

        public int Sort
        {
            get { return sort; }
        }

        /// <summary>
        /// Passes no default, so hodnotaVychozi starts null and CheckValues supplies the per-code
        /// fallback where the code defines one.
        /// </summary>
        public AdresovyBodVlastnost(Guid recordId, Guid? parentId, string kod, List<int> typy, object hodnota, int sort)
            : this(recordId, parentId, kod, typy, hodnota, null, sort)
        { }

        /// <summary>
        /// The order matters. The fields are set first because CheckValues reads and rewrites them,
        /// and the base OnConstructor runs only after validation has passed, so it never sees
        /// mismatched types.
        /// </summary>
        public AdresovyBodVlastnost(Guid recordId, Guid? parentId, string kod, List<int> typy, object hodnota, object hodnotaVychozi, int sort)
        {
            this.recordId = recordId;
            this.parentId = parentId;
            this.kod = kod;
            // The list reference is kept as passed, with no null check and no copy.
            this.typy = typy;
            this.hodnota = hodnota;
            this.hodnotaVychozi = hodnotaVychozi;
            this.sort = sort;

            // A type mismatch throws from here, so the constructor never completes with a wrong
            // value type. A plain Exception is used, not a dedicated type.
            if (!CheckValues())
                ThrowIncorrectValueException();

            // Runs after CheckValues has filled in defaults, so any base-class work here sees the
            // normalised hodnota and hodnotaVychozi.
            OnConstructor();
        }

        /// <summary>
        /// Checks hodnota and hodnotaVychozi against the type kod requires and normalises them in
        /// place. In each case both type checks run before any assignment, so a false return leaves
        /// the inputs untouched for the exception message. A kod not listed, including null, falls
        /// through the switch and returns true with both values as given. The checks use is with
        /// the exact boxed type, so 5m or 5L fails where an int is required.
        /// </summary>
        private bool CheckValues()
        {
            switch (Kod)
            {
                #region Adresovy bod
                // No fallback default here: when both values are null, hodnota stays null.
                case "v1010":
                    if (hodnota != null && !(hodnota is AdresovyBodTyp))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is AdresovyBodTyp))
                        return false;

                    // Copies the default into the value only when the value is missing; a given
                    // value always wins over the default.
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Pattern used by most bool codes: a missing default becomes false, then a missing
                // value takes the default, so both end up non-null.
                case "v1020":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    // The default is filled first because the next line copies it. Examples:
                    // (null, null) gives false and false; (true, null) gives true and false.
                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region Prostup
                // This code takes no value at all: anything non-null in either field is rejected
                // and the constructor throws.
                case "v2000":
                    if (hodnota != null)
                        return false;

                    if (hodnotaVychozi != null)
                        return false;

                    break;
                // Takes an int with no fallback default, so a null pair leaves hodnota null.
                case "v2010":
                    if (hodnota != null && !(hodnota is int))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is int))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes a Vycitani.
                case "v2020":
                    if (hodnota != null && !(hodnota is Vycitani))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Vycitani))
                        return false;

                    // When no default is given, it falls back to Vycitani.OnLine, and a missing
                    // value then takes that too.
                    hodnotaVychozi = hodnotaVychozi == null ? Vycitani.OnLine : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes a Perioda in both fields.
                case "v2021":
                    if (hodnota != null && !(hodnota is Perioda))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Perioda))
                        return false;

                    // The fallback is a new Perioda(5, PeriodaJednotka.s). When hodnota is null it
                    // is then given that same instance, so both fields refer to one object until
                    // the value is replaced.
                    hodnotaVychozi = hodnotaVychozi == null ? new Perioda(5, PeriodaJednotka.s) : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Same type and same Perioda(5, s) fallback as the case just above.
                case "v2030":
                    if (hodnota != null && !(hodnota is Perioda))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Perioda))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? new Perioda(5, PeriodaJednotka.s) : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // The only bool code in the switch whose fallback default is true rather than
                // false.
                case "v2040":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    // Example: (null, null) gives true and true; (false, null) gives false and
                    // true.
                    hodnotaVychozi = hodnotaVychozi == null ? true : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v2060":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v2065":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v2070":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v2080":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v2090":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v2100":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes a SnimacFormat.
                case "v2110":
                    if (hodnota != null && !(hodnota is SnimacFormat))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is SnimacFormat))
                        return false;

                    // The fallback default is SnimacFormat.Wiegand.
                    hodnotaVychozi = hodnotaVychozi == null ? SnimacFormat.Wiegand : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // A PristupovyKalendar has no fallback, so the value may stay null after
                // construction.
                case "v2120":
                    if (hodnota != null && !(hodnota is PristupovyKalendar))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is PristupovyKalendar))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region Snimac na vstupu
                // Each v3xxx code in this range has a v4xxx counterpart in the next range with the
                // same type and the same fallback.
                case "v3000":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes a String.
                case "v3010":
                    if (hodnota != null && !(hodnota is String))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is String))
                        return false;

                    // The string codes fall back to String.Empty, so a missing text ends up empty
                    // rather than null.
                    hodnotaVychozi = hodnotaVychozi == null ? String.Empty : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // No fallback for SnimacTyp; a null pair leaves hodnota null.
                case "v3020":
                    if (hodnota != null && !(hodnota is SnimacTyp))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is SnimacTyp))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3030":
                    if (hodnota != null && !(hodnota is Hlaseni))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Hlaseni))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3040":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3050":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3060":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes an int with a fallback of 5. GetCorrectValue later turns decimal edits for
                // this code into an int, but the constructor itself accepts only a boxed int.
                case "v3065":
                    if (hodnota != null && !(hodnota is int))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is int))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? 5 : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes a Perioda.
                case "v3070":
                    if (hodnota != null && !(hodnota is Perioda))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Perioda))
                        return false;

                    // Fallback of 4 in unit s; the v3080 case below uses 10 instead.
                    hodnotaVychozi = hodnotaVychozi == null ? new Perioda(4, PeriodaJednotka.s) : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3080":
                    if (hodnota != null && !(hodnota is Perioda))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Perioda))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? new Perioda(10, PeriodaJednotka.s) : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3090":
                    if (hodnota != null && !(hodnota is ModOtevirani))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is ModOtevirani))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Both v3100 and v3110 take a Zona with no fallback.
                case "v3100":
                    if (hodnota != null && !(hodnota is Zona))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Zona))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3110":
                    if (hodnota != null && !(hodnota is Zona))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Zona))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3120":
                    if (hodnota != null && !(hodnota is SmerPruchodu))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is SmerPruchodu))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3130":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3140":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3145":
                    if (hodnota != null && !(hodnota is ModDochazka))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is ModDochazka))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3147":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3150":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3160":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v3170":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes a ParametrSnimaceOtisku with no fallback; it is the last case of this
                // range.
                case "v3175":
                    if (hodnota != null && !(hodnota is ParametrSnimaceOtisku))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is ParametrSnimaceOtisku))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region Snimac na vystupu
                // Mirrors the v3xxx range above, code for code, in type and fallback.
                case "v4000":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4010":
                    if (hodnota != null && !(hodnota is String))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is String))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? String.Empty : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4020":
                    if (hodnota != null && !(hodnota is SnimacTyp))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is SnimacTyp))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4030":
                    if (hodnota != null && !(hodnota is Hlaseni))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Hlaseni))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4040":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4050":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4060":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Same int type and fallback of 5 as v3065, and also converted from decimal by
                // GetCorrectValue.
                case "v4065":
                    if (hodnota != null && !(hodnota is int))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is int))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? 5 : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Same fallback as v3070, Perioda(4, s).
                case "v4070":
                    if (hodnota != null && !(hodnota is Perioda))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Perioda))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? new Perioda(4, PeriodaJednotka.s) : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Same fallback as v3080, Perioda(10, s).
                case "v4080":
                    if (hodnota != null && !(hodnota is Perioda))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Perioda))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? new Perioda(10, PeriodaJednotka.s) : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4090":
                    if (hodnota != null && !(hodnota is ModOtevirani))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is ModOtevirani))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4100":
                    if (hodnota != null && !(hodnota is Zona))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Zona))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4110":
                    if (hodnota != null && !(hodnota is Zona))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is Zona))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4120":
                    if (hodnota != null && !(hodnota is SmerPruchodu))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is SmerPruchodu))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4130":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4140":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4145":
                    if (hodnota != null && !(hodnota is ModDochazka))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is ModDochazka))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4147":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4150":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4160":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4170":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4175":
                    if (hodnota != null && !(hodnota is ParametrSnimaceOtisku))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is ParametrSnimaceOtisku))
                        return false;

                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region Prostupy
                // These two codes sit apart from their own ranges but follow the plain bool
                // pattern with false as fallback.
                case "v3180":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v4180":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region Ostatni
                // Takes no value, like v2000, v6000, v7000 and v8000; a non-null value or default
                // makes the constructor throw.
                case "v5000":
                    if (hodnota != null)
                        return false;

                    if (hodnotaVychozi != null)
                        return false;

                    break;
                // v5010 through v5030 use the plain bool pattern with false as fallback.
                case "v5010":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v5020":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v5030":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region Vychod
                // Another code that must carry no value; any non-null input fails.
                case "v6000":
                    if (hodnota != null)
                        return false;

                    if (hodnotaVychozi != null)
                        return false;

                    break;
                // v6010 through v6190 all use the plain bool pattern with false as fallback.
                case "v6010":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6020":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6030":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6040":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6050":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6060":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6070":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6080":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6090":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6100":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6110":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6120":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6130":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6140":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6150":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6160":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6170":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6180":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v6190":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region Bluetooth
                // Takes no value; either field being non-null fails.
                case "v7000":
                    if (hodnota != null)
                        return false;

                    if (hodnotaVychozi != null)
                        return false;

                    break;
                // v7010 through v7070 repeat the bool pattern with false as fallback.
                case "v7010":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v7020":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v7030":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v7040":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v7050":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v7060":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v7070":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
                #region HID
                // Takes no value, the same as the other codes ending in 000 that have this
                // two-null check.
                case "v8000":
                    if (hodnota != null)
                        return false;

                    if (hodnotaVychozi != null)
                        return false;

                    break;
                case "v8010":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // A string code with a String.Empty fallback. It uses the lowercase string alias,
                // which is the same type as String.
                case "v8015":
                    if (hodnota != null && !(hodnota is string))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is string))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? string.Empty : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v8020":
                    if (hodnota != null && !(hodnota is bool))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is bool))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? false : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                // Takes an int with a fallback of 5. v8022 and v8024 are among the codes
                // GetCorrectValue converts from decimal.
                case "v8022":
                    if (hodnota != null && !(hodnota is int))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is int))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? 5 : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                case "v8024":
                    if (hodnota != null && !(hodnota is int))
                        return false;

                    if (hodnotaVychozi != null && !(hodnotaVychozi is int))
                        return false;

                    hodnotaVychozi = hodnotaVychozi == null ? 5 : hodnotaVychozi;
                    hodnota = hodnota == null ? hodnotaVychozi : hodnota;

                    break;
                #endregion
            }

            // Reached by every case that passed its checks, and by any kod the switch does not
            // list.
            return true;
        }

        /// <summary>
        /// Always throws, so the constructor's call to it never returns. The message shows the
        /// inputs as they were passed, because CheckValues fails before assigning anything, and a
        /// null argument renders as empty text in String.Format.
        /// </summary>
        private void ThrowIncorrectValueException()
        {
            throw new Exception(String.Format("Incorrect value [{0}] or default value [{1}] of property '{2}'",
                hodnota, hodnotaVychozi, kod));
        }

        /// <summary>
        /// Joins Nazev and DisplayMember. With Nazev "A" and Hodnota true this gives "A: True", and
        /// a null part shows as empty text, as in ": True".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}: {1}", Nazev, DisplayMember);
        }
    }
}
