/*
 * Reads a mesh record of vertex, triangle, UV, normal and color arrays from a binary-serialized
 * file. The formatter's binder accepts only that record's type name and throws for any other.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;



namespace GeometryLib
{
    [Serializable]
    public class SerializableMeshInfo
    {
        public float[] vertices;
        public int[] triangles;
        public float[] uv;
        public float[] uv2;
        public float[] normals;
        public float[] colors;
    }

    public class _3DOBj
    {
        public static SerializableMeshInfo MeshUndump(string pathName)
        {
            // A missing file returns null rather than throwing, so callers must check the result
            // for null.
            if (!File.Exists(pathName))
            {
                return null;
            }

            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new MeshInfoBinder();
            using FileStream stream = new FileStream(pathName, FileMode.Open, FileAccess.Read);

            // A SerializationException from the binder or a malformed stream is not caught here
            // and reaches the caller.
            SerializableMeshInfo smi = (SerializableMeshInfo)formatter.Deserialize(stream);
            stream.Close();

            return smi;

        }
    }

    // Restricts deserialization to the mesh data type only.
    internal sealed class MeshInfoBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the full type name is compared and assemblyName is ignored, so a match from any
            // assembly binds to the local type.
            if (typeName == typeof(SerializableMeshInfo).FullName)
            {
                return typeof(SerializableMeshInfo);
            }

            throw new SerializationException("Unexpected type in mesh file: " + typeName);
        }
    }

    class ROI
    {
    }
}
