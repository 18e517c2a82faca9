namespace Acars.Models.SimBrief;

// Sections of the plan that the NOTAM, FIR, fuel-bucket, image and takeoff parts name; none of their
// fields is read by the client.

public class Fir;

public class Bucket;

public class Pdf;

public class Notamdrec;

public class Conditions;

public class TakeoffRunway;
