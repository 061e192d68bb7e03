#:project ../src/GeometryLib.csproj
#:property EnableUnsafeBinaryFormatterSerialization=true
using GeometryLib;

// Reads the mesh file named on the command line and prints its vertex and triangle counts.
SerializableMeshInfo mesh = _3DOBj.MeshUndump(args[0]);
if (mesh == null)
{
    Console.WriteLine("No such file: " + args[0]);
}
else
{
    Console.WriteLine($"{mesh.vertices.Length / 3} vertices, {mesh.triangles.Length / 3} triangles");
}
