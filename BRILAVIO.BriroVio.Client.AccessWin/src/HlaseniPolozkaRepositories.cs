/*
 * Provides shared, lazily built DevExpress image-combo-box repository items for editing
 * HlaseniPolozka fields. Each item maps localized captions to the values stored in the edited
 * field. Every property creates its item on first access, fills it from resource strings, and from
 * then on returns that same static instance. All grids and editors that use a property therefore
 * share one set of items, with captions read once at that first access. The properties differ only
 * in their resource keys, their values and the order of their entries.
 */
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Access;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// All members are static, and each property caches its item in its own private static field,
    /// so creating an instance of this class gains nothing.
    /// </summary>
    public class HlaseniPolozkaRepositories
    {
        /// <summary>
        /// Null until KlavesaRepository is first read; nothing in this class resets it afterwards,
        /// so the list is built at most once per check that finds it null.
        /// </summary>
        private static RepositoryItemImageComboBox klavesaRepository;
        public static RepositoryItemImageComboBox KlavesaRepository
        {
            get
            {
                // The list is built only while the cache is empty; later reads go straight to the
                // return and reuse the existing items and captions.
                if (klavesaRepository == null)
                {
                    klavesaRepository = new RepositoryItemImageComboBox();

                    // The values are the integers 1 to 3, 49 to 66 and 90 to 107. Each is paired
                    // with the caption under Access_HlaseniPolozkaControl_Klavesa followed by the
                    // same number, so the key suffix always equals the stored value; for example,
                    // Klavesa50 captions 50. A field value outside these ranges has no entry in
                    // this list.
                    klavesaRepository.Items.AddRange(new ImageComboBoxItem[] {
                        new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa1"), 1),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa2"), 2),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa3"), 3),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa49"), 49),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa50"), 50),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa51"), 51),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa52"), 52),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa53"), 53),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa54"), 54),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa55"), 55),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa56"), 56),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa57"), 57),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa58"), 58),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa59"), 59),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa60"), 60),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa61"), 61),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa62"), 62),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa63"), 63),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa64"), 64),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa65"), 65),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa66"), 66),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa90"), 90),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa91"), 91),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa92"), 92),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa93"), 93),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa94"), 94),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa95"), 95),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa96"), 96),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa97"), 97),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa98"), 98),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa99"), 99),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa100"), 100),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa101"), 101),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa102"), 102),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa103"), 103),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa104"), 104),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa105"), 105),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa106"), 106),
	                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Klavesa107"), 107)});
                }
                // Returns the cached instance itself, so a change a caller makes to its items or
                // settings is seen by every other editor that uses this property.
                return klavesaRepository;
            }
        }

        /// <summary>
        /// Cache for TypRepository, null until its first read.
        /// </summary>
        private static RepositoryItemImageComboBox typRepository;
        public static RepositoryItemImageComboBox TypRepository
        {
            get 
            {
                if (typRepository == null)
                {
                    typRepository = new RepositoryItemImageComboBox();

                    // The values are 1, 2 and 0, in that order, so the dropdown shows the caption
                    // for 0 last; here too the resource key suffix equals the stored value.
                    typRepository.Items.AddRange(new ImageComboBoxItem[] {
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Typ1"), 1),
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Typ2"), 2),
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Typ0"), 0)});
                }
                // Same shared instance on every read after the first.
                return typRepository;
            }
        }

        /// <summary>
        /// Cache for SmerRepository, null until its first read.
        /// </summary>
        private static RepositoryItemImageComboBox smerRepository;
        public static RepositoryItemImageComboBox SmerRepository
        {
            get
            {
                if (smerRepository == null)
                {
                    smerRepository = new RepositoryItemImageComboBox();

                    // Unlike the other lists, the values here are HlaseniPolozkaSmer enum members
                    // rather than plain integers. The captions come from keys Smer10 to Smer13,
                    // paired in the order DoPameti, OdPameti, Obousmerne, LinkaPozor.
                    smerRepository.Items.AddRange(new ImageComboBoxItem[] {
	                new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Smer10"), HlaseniPolozkaSmer.DoPameti),
	                new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Smer11"), HlaseniPolozkaSmer.OdPameti),
	                new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Smer12"), HlaseniPolozkaSmer.Obousmerne),
	                new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_HlaseniPolozkaControl_Smer13"), HlaseniPolozkaSmer.LinkaPozor)});
                }
                return smerRepository;
            }
        }

        /// <summary>
        /// Cache for JazykRepository, null until its first read.
        /// </summary>
        private static RepositoryItemImageComboBox jazykRepository;
        public static RepositoryItemImageComboBox JazykRepository
        {
            get 
            {
                if (jazykRepository == null)
                {
                    jazykRepository = new RepositoryItemImageComboBox();
                    // The values are 0 to 4, but the resource key suffix is one higher than the
                    // value, so Item1 captions 0 and Item5 captions 4.
                    jazykRepository.Items.AddRange(new ImageComboBoxItem[] {
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Hlaseni_ControlJazyk_Item1"), 0),
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Hlaseni_ControlJazyk_Item2"), 1),
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Hlaseni_ControlJazyk_Item3"), 2),
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Hlaseni_ControlJazyk_Item4"), 3),
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Hlaseni_ControlJazyk_Item5"), 4)});
                }
                return jazykRepository; 
            }
        }

        /// <summary>
        /// Cache for GrafikaRepository, null until its first read.
        /// </summary>
        private static RepositoryItemImageComboBox grafikaRepository;
        public static RepositoryItemImageComboBox GrafikaRepository
        {
            get 
            {
                if (grafikaRepository == null)
                {
                    grafikaRepository = new RepositoryItemImageComboBox();
                    // Two entries that follow the same one-higher key scheme as the language list:
                    // Item1 captions 0 and Item2 captions 1.
                    grafikaRepository.Items.AddRange(new ImageComboBoxItem[] {
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Hlaseni_ControlGrafika_Item1"), 0),
                    new ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Hlaseni_ControlGrafika_Item2"), 1)});
                }
                // Like the other properties, this returns the one shared instance built at its
                // first read.
                return grafikaRepository; 
            }
        }
    }
}
