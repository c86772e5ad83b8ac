/*
 * Titled benefit row whose Values dictionary maps each integer key to one boolean.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Products
{
    public class ProductsBenefitsDto
    {
        public string Title { get; set; }

        public string Subtitle { get; set; }

        public Dictionary<int, bool> Values { get; set; }
    }
}
