// Stand-in for NetTopologySuite.IO.SpatiaLite (not served), used by the geometry mapping: reads and writes
// SpatiaLite's internal geometry blob (little endian, XY), the form SpatiaLite's geometry triggers accept.
using NetTopologySuite;
using NetTopologySuite.Geometries;

namespace Microsoft.EntityFrameworkCore.Sqlite.NetTopologySuite.Internal;

public static class GaiaBlob
{
    private const byte Start = 0x00, LittleEndian = 0x01, MbrEnd = 0x7C, Entity = 0x69, End = 0xFE;

    public static byte[] Write(Geometry geometry)
    {
        using var stream = new MemoryStream();
        using var writer = new BinaryWriter(stream);
        writer.Write(Start);
        writer.Write(LittleEndian);
        writer.Write(geometry.SRID);
        var envelope = geometry.EnvelopeInternal;
        var empty = envelope.IsNull;
        writer.Write(empty ? 0d : envelope.MinX);
        writer.Write(empty ? 0d : envelope.MinY);
        writer.Write(empty ? 0d : envelope.MaxX);
        writer.Write(empty ? 0d : envelope.MaxY);
        writer.Write(MbrEnd);
        writer.Write(ClassOf(geometry));
        WriteBody(writer, geometry);
        writer.Write(End);
        return stream.ToArray();
    }

    public static Geometry Read(byte[] blob)
    {
        if (blob.Length < 44 || blob[0] != Start || blob[38] != MbrEnd || blob[^1] != End)
            throw new FormatException("Not a SpatiaLite geometry blob");
        // Big endian blobs throw here, while NetTopologySuite's GaiaGeoReader reads both byte
        // orders.
        if (blob[1] != LittleEndian)
            throw new NotSupportedException("Big endian SpatiaLite blobs are not supported");

        using var reader = new BinaryReader(new MemoryStream(blob));
        reader.BaseStream.Position = 2;
        var factory = NtsGeometryServices.Instance.CreateGeometryFactory(reader.ReadInt32());
        reader.BaseStream.Position = 39;
        return ReadBody(reader, factory, reader.ReadInt32());
    }

    private static int ClassOf(Geometry geometry) => geometry switch
    {
        Point => 1,
        LineString => 2,
        Polygon => 3,
        MultiPoint => 4,
        MultiLineString => 5,
        MultiPolygon => 6,
        GeometryCollection => 7,
        _ => throw new NotSupportedException($"Geometry type {geometry.GeometryType} is not supported"),
    };

    private static void WriteBody(BinaryWriter writer, Geometry geometry)
    {
        switch (geometry)
        {
            case Point point:
                writer.Write(point.IsEmpty ? double.NaN : point.X);
                writer.Write(point.IsEmpty ? double.NaN : point.Y);
                break;
            case LineString line:
                WriteCoordinates(writer, line.Coordinates);
                break;
            case Polygon polygon:
                if (polygon.IsEmpty)
                {
                    writer.Write(0);
                    break;
                }

                writer.Write(1 + polygon.NumInteriorRings);
                WriteCoordinates(writer, polygon.ExteriorRing.Coordinates);
                foreach (var hole in polygon.InteriorRings)
                    WriteCoordinates(writer, hole.Coordinates);
                break;
            case GeometryCollection collection:
                writer.Write(collection.NumGeometries);
                foreach (var part in collection.Geometries)
                {
                    writer.Write(Entity);
                    writer.Write(ClassOf(part));
                    WriteBody(writer, part);
                }

                break;
        }
    }

    private static void WriteCoordinates(BinaryWriter writer, Coordinate[] coordinates)
    {
        writer.Write(coordinates.Length);
        foreach (var c in coordinates)
        {
            writer.Write(c.X);
            // Only X and Y are written, so any Z or M value is dropped, unlike GaiaGeoWriter,
            // which can write XYZ, XYM and XYZM classes.
            writer.Write(c.Y);
        }
    }

    private static Geometry ReadBody(BinaryReader reader, GeometryFactory factory, int classType)
    {
        switch (classType)
        {
            case 1:
                var x = reader.ReadDouble();
                var y = reader.ReadDouble();
                return double.IsNaN(x) && double.IsNaN(y) ? factory.CreatePoint() : factory.CreatePoint(new Coordinate(x, y));
            case 2:
                return factory.CreateLineString(ReadCoordinates(reader));
            case 3:
                var rings = reader.ReadInt32();
                if (rings == 0) return factory.CreatePolygon();
                var shell = factory.CreateLinearRing(ReadCoordinates(reader));
                var holes = new LinearRing[rings - 1];
                for (var i = 0; i < holes.Length; i++)
                    holes[i] = factory.CreateLinearRing(ReadCoordinates(reader));
                return factory.CreatePolygon(shell, holes);
            case >= 4 and <= 7:
                var parts = new Geometry[reader.ReadInt32()];
                for (var i = 0; i < parts.Length; i++)
                {
                    if (reader.ReadByte() != Entity) throw new FormatException("Bad SpatiaLite collection entity");
                    parts[i] = ReadBody(reader, factory, reader.ReadInt32());
                }

                return classType switch
                {
                    4 => factory.CreateMultiPoint(parts.Cast<Point>().ToArray()),
                    5 => factory.CreateMultiLineString(parts.Cast<LineString>().ToArray()),
                    6 => factory.CreateMultiPolygon(parts.Cast<Polygon>().ToArray()),
                    _ => factory.CreateGeometryCollection(parts),
                };
            default:
                // Z, M and compressed classes (codes above 7) throw here, whereas GaiaGeoReader
                // decodes them.
                throw new NotSupportedException($"SpatiaLite geometry class {classType} is not supported");
        }
    }

    private static Coordinate[] ReadCoordinates(BinaryReader reader)
    {
        var coordinates = new Coordinate[reader.ReadInt32()];
        for (var i = 0; i < coordinates.Length; i++)
            coordinates[i] = new Coordinate(reader.ReadDouble(), reader.ReadDouble());
        return coordinates;
    }
}
