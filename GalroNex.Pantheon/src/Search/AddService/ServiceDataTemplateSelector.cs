/*
 * Chooses the Xamarin.Forms item template for each listed service from its delivery type, using
 * the none template for non-service items and for missing or unknown delivery types.
 */
using System;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.AddService
{
    public sealed class ServiceDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MultipleDeliveryItemTemplate { get; set; }
        public DataTemplate SingleDeliveryItemTemplate { get; set; }
        public DataTemplate PerHourDeliveryItemTemplate { get; set; }
        public DataTemplate NoneDeliveryItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is Service service)
            {
                // A null ServiceDeliveryType yields a null Id, which matches no case and falls to
                // default.
                switch (service.ServiceDeliveryType?.Id)
                {
                    case (int)ServiceDeliveryTypeEnum.None: return NoneDeliveryItemTemplate;
                    case (int)ServiceDeliveryTypeEnum.Single:
                        // A single-delivery service with price unit Id 1000 gets the per-hour
                        // template; a null price or unit gets the single template.
                        return service.Price?.Unit?.Id == 1000 ? PerHourDeliveryItemTemplate : SingleDeliveryItemTemplate;

                    case (int)ServiceDeliveryTypeEnum.Multiple: return MultipleDeliveryItemTemplate;
                    default: return NoneDeliveryItemTemplate;
                }
            }

            return NoneDeliveryItemTemplate;
        }
    }
}
