// Models.Models.Common names a FiscalStatusType enum too (the fiscal check state the company details page shows); in this project the name means the fiscal status type of a country.
global using FiscalStatusType = GalroNex.Pantheon.Models.Models.FiscalStatus.FiscalStatusType;
