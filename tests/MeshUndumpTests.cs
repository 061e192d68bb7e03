/*
 * Round-trips objects through MeshUndump by writing them to temporary files with BinaryFormatter.
 * The tests check three cases: a full mesh must come back with every array equal, a missing path
 * must give null, and a file holding another type must throw SerializationException and still
 * leave the file closed.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using GeometryLib;
using Xunit;

[Serializable]
public class Other
{
}

public class MeshUndumpTests
{
    static string Dump(object o)
    {
        string path = Path.GetTempFileName();
        using (FileStream s = File.Create(path))
        {
            new BinaryFormatter().Serialize(s, o);
        }
        return path;
    }

    [Fact]
    public void ReadsEveryArray()
    {
        var mesh = new SerializableMeshInfo
        {
            vertices = new float[] { 0, 1, 2 },
            triangles = new[] { 0, 0, 0 },
            uv = new float[] { 3, 4 },
            uv2 = new float[] { 5, 6 },
            normals = new float[] { 7, 8, 9 },
            colors = new float[] { 1, 0, 0, 1 }
        };
        // Strict equivalence compares each array element by element, and also fails if either
        // object has members the other lacks.
        Assert.Equivalent(mesh, _3DOBj.MeshUndump(Dump(mesh)), strict: true);
    }

    [Fact]
    public void MissingFileGivesNull()
    {
        Assert.Null(_3DOBj.MeshUndump("no-such-mesh.bin"));
    }

    [Fact]
    public void OtherTypeIsRefusedAndFileReleased()
    {
        string path = Dump(new Other());
        Assert.Throws<SerializationException>(() => _3DOBj.MeshUndump(path));
        // Opening with FileShare.None throws if MeshUndump still holds a handle to the file, so
        // this proves the stream was released despite the exception.
        new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None).Dispose();
    }
}
