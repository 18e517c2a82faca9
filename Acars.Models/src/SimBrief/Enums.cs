namespace Acars.Models.SimBrief;

// Value sets of the NOTAM and FIR sections, read and written by the converters in Acars.Models.SimBrief.cs.

public enum IataCode { Carf, Fdc, Hhr, Klax, Ksan, Ksfo, Kzla, Kzoa, Lax, Oak, San, Sfo, Suaw }

public enum IcaoRegionEnum { K2 }

public enum Name { LaxVortac, LosAngelesIntl, OaklandCenter, SanDiegoIntl, SanFranciscoIntl, SfoVorDme, ZlaArtcc, ZoaArtcc }

public enum LocationType { Airport, ApproachProcedures, Runway, Sid }

public enum NotamNrcEnum { Notamn }

public enum NotamQcodeStatusEnum { Changed, Closed, Other, Unserviceable, WorkInProgress }

public enum InitialAltUnit { D, F, I }

public enum FirUnits { NF }

public enum Stage { Clb, Crz, Dsc }

public enum TypeEnum { Apt, Ltlg, Vor, Wpt }

public enum ViaAirway { Comix2, Cward2, Dct, Sstik5 }

public enum CnsLocationId { Lax, San, Sfo, Zla, Zoa }
