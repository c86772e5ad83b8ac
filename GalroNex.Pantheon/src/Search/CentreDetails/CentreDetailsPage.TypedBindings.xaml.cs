/*
 * Static accessors for the data-binding paths on the centre details page, each reading or writing
 * one value reached from the page view model. Getters walk the path and return the value paired
 * with true, or the tuple default (null or false, paired with false) when the view model or its
 * Centre is null. This lets a caller tell a missing path from a real null or false value. Setters
 * walk the same path and do nothing when any step is null. Methods ending in Source or Centre
 * return the objects along each path. Pairs named First and Second have identical bodies.
 */
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Common.Pages;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    public sealed partial class CentreDetailsPage : BaseContentPage<CentreDetailsPageViewModel>
    {

        #region Object tree

        /// <summary>
        /// A null view model gives (null, false), while a view model whose CtaItems is null gives
        /// (null, true).
        /// </summary>
        static (System.Collections.ObjectModel.ObservableCollection<GalroNex.Pantheon.Models.Models.Search.CtaItemModel> _result, bool _success) GetCtaItems(CentreDetailsPageViewModel parent)
        {
            var v = parent;

            if (null != v)
            {
                return (v.CtaItems, true);
            }

            return default;
        }

        /// <summary>
        /// Replaces the whole collection reference on the view model instead of changing its items,
        /// and is skipped when the view model is null.
        /// </summary>
        static void SetCtaItems(CentreDetailsPageViewModel parent, System.Collections.ObjectModel.ObservableCollection<GalroNex.Pantheon.Models.Models.Search.CtaItemModel> parentValue)
        {
            var v = parent;

            if (null != v)
            {
                v.CtaItems = parentValue;
            }
        }

        /// <summary>
        /// The view model is the only object on this one-step path, so it is returned unchanged.
        /// </summary>
        static object GetCtaItemsSource(CentreDetailsPageViewModel parent)
        {
            return parent;
        }

        /// <summary>
        /// Two-step path: a null Centre gives (null, false), while a Centre whose Description is
        /// null gives (null, true).
        /// </summary>
        static (string _result, bool _success) GetCentreDescriptionFirst(CentreDetailsPageViewModel parent)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    return (centre.Description, true);
                }
            }

            return default;
        }

        /// <summary>
        /// The write goes to whichever Centre instance the view model holds at call time, and is
        /// skipped if either step is null.
        /// </summary>
        static void SetCentreDescriptionFirst(CentreDetailsPageViewModel parent, string parentValue)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    centre.Description = parentValue;
                }
            }
        }

        /// <summary>
        /// First step of the Description path: the view model itself.
        /// </summary>
        static object GetCentreDescriptionFirstSource(CentreDetailsPageViewModel parent)
        {
            return parent;
        }

        /// <summary>
        /// Second step of the path. Unlike the getter, it reads parent.Centre without a null check,
        /// so it expects a non-null view model.
        /// </summary>
        static object GetCentreDescriptionFirstCentre(CentreDetailsPageViewModel parent)
        {
            return parent.Centre;
        }

        /// <summary>
        /// Same body as GetCentreDescriptionFirst, reading the same Description through a second
        /// binding.
        /// </summary>
        static (string _result, bool _success) GetCentreDescriptionSecond(CentreDetailsPageViewModel parent)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    return (centre.Description, true);
                }
            }

            return default;
        }

        /// <summary>
        /// Same body as SetCentreDescriptionFirst, so either binding writes to the same
        /// Centre.Description.
        /// </summary>
        static void SetCentreDescriptionSecond(CentreDetailsPageViewModel parent, string parentValue)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    centre.Description = parentValue;
                }
            }
        }

        static object GetCentreDescriptionSecondSource(CentreDetailsPageViewModel parent)
        {
            return parent;
        }

        static object GetCentreDescriptionSecondCentre(CentreDetailsPageViewModel parent)
        {
            return parent.Centre;
        }

        /// <summary>
        /// For a bool the default tuple is (false, false), so a real false HasImages differs from a
        /// missing view model only in _success.
        /// </summary>
        static (bool _result, bool _success) GetHasImages(CentreDetailsPageViewModel parent)
        {
            var v = parent;

            if (null != v)
            {
                return (v.HasImages, true);
            }

            return default;
        }

        /// <summary>
        /// Skipped when the view model is null, so no value is stored for a later view model.
        /// </summary>
        static void SetHasImages(CentreDetailsPageViewModel parent, bool parentValue)
        {
            var v = parent;

            if (null != v)
            {
                v.HasImages = parentValue;
            }
        }

        static object GetHasImagesSource(CentreDetailsPageViewModel parent)
        {
            return parent;
        }

        /// <summary>
        /// Returns the Images collection reference, which may itself be null with _success still
        /// true.
        /// </summary>
        static (System.Collections.ObjectModel.ObservableCollection<string> _result, bool _success) GetImages(CentreDetailsPageViewModel parent)
        {
            var v = parent;

            if (null != v)
            {
                return (v.Images, true);
            }

            return default;
        }

        /// <summary>
        /// Replaces the Images collection instance on the view model.
        /// </summary>
        static void SetImages(CentreDetailsPageViewModel parent, System.Collections.ObjectModel.ObservableCollection<string> parentValue)
        {
            var v = parent;

            if (null != v)
            {
                v.Images = parentValue;
            }
        }

        static object GetImagesSource(CentreDetailsPageViewModel parent)
        {
            return parent;
        }

        /// <summary>
        /// Features is typed as IEnumerable, so the tuple carries whatever sequence the Centre
        /// holds, without copying or enumerating it.
        /// </summary>
        static (System.Collections.Generic.IEnumerable<GalroNex.Pantheon.Models.Models.Centres.CentreFeature> _result, bool _success) GetCentreFeaturesFirst(CentreDetailsPageViewModel parent)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    return (centre.Features, true);
                }
            }

            return default;
        }

        /// <summary>
        /// Any IEnumerable of CentreFeature is assigned as given to the current Centre.
        /// </summary>
        static void SetCentreFeaturesFirst(CentreDetailsPageViewModel parent, System.Collections.Generic.IEnumerable<GalroNex.Pantheon.Models.Models.Centres.CentreFeature> parentValue)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    centre.Features = parentValue;
                }
            }
        }

        /// <summary>
        /// First step of the Features path: the view model.
        /// </summary>
        static object GetCentreFeaturesFirstSource(CentreDetailsPageViewModel parent)
        {
            return parent;
        }

        /// <summary>
        /// Second step, read straight from parent, so a non-null view model is expected.
        /// </summary>
        static object GetCentreFeaturesFirstCentre(CentreDetailsPageViewModel parent)
        {
            return parent.Centre;
        }

        /// <summary>
        /// Identical to GetCentreFeaturesFirst, reading the same Features for a second binding.
        /// </summary>
        static (System.Collections.Generic.IEnumerable<GalroNex.Pantheon.Models.Models.Centres.CentreFeature> _result, bool _success) GetCentreFeaturesSecond(CentreDetailsPageViewModel parent)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    return (centre.Features, true);
                }
            }

            return default;
        }

        /// <summary>
        /// Identical to SetCentreFeaturesFirst, writing to the same Centre.Features.
        /// </summary>
        static void SetCentreFeaturesSecond(CentreDetailsPageViewModel parent, System.Collections.Generic.IEnumerable<GalroNex.Pantheon.Models.Models.Centres.CentreFeature> parentValue)
        {
            var v = parent;

            if (null != v)
            {
                var centre = v.Centre;

                if (null != centre)
                {
                    centre.Features = parentValue;
                }
            }
        }

        static object GetCentreFeaturesSecondSource(CentreDetailsPageViewModel parent)
        {
            return parent;
        }

        /// <summary>
        /// Returns the current Centre, the object that holds Features for this path.
        /// </summary>
        static object GetCentreFeaturesSecondCentre(CentreDetailsPageViewModel parent)
        {
            return parent.Centre;
        }

        #endregion
    }
}
