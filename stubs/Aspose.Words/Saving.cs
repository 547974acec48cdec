// Stand-in for Aspose.Words, which is not served here: save options name the format only (the
// document's text is written whatever the format); shapes and their images are never loaded from
// a file, so no shape is rendered.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Words
{
    /// <summary>
    /// A list of nodes taken at the time of the call.
    /// </summary>
    public class NodeCollection : IEnumerable
    {
        private readonly List<Node> _nodes;

        internal NodeCollection(List<Node> nodes)
        {
            _nodes = nodes;
        }

        public int Count => _nodes.Count;

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}

namespace Aspose.Words.Saving
{
    public enum OoxmlCompliance { Ecma376_2006, Iso29500_2008_Transitional, Iso29500_2008_Strict }

    public abstract class SaveOptions
    {
        public abstract SaveFormat SaveFormat { get; set; }
    }

    public class DocSaveOptions : SaveOptions
    {
        public override SaveFormat SaveFormat { get; set; } = SaveFormat.Doc;
    }

    public class OoxmlSaveOptions : SaveOptions
    {
        public override SaveFormat SaveFormat { get; set; } = SaveFormat.Docx;

        public OoxmlCompliance Compliance { get; set; }
    }

    public class ImageSaveOptions : SaveOptions
    {
        public ImageSaveOptions(SaveFormat saveFormat)
        {
            SaveFormat = saveFormat;
        }

        public override SaveFormat SaveFormat { get; set; }
    }
}

namespace Aspose.Words.Drawing
{
    public enum ImageType { NoImage, Unknown, Emf, Wmf, Pict, Jpeg, Png, Bmp }

    public abstract class ShapeBase : CompositeNode
    {
        protected ShapeBase(DocumentBase doc) : base(doc)
        {
        }

        public Rendering.ShapeRenderer GetShapeRenderer()
        {
            return new Rendering.ShapeRenderer(this);
        }
    }

    public class Shape : ShapeBase
    {
        public Shape(DocumentBase doc) : base(doc)
        {
        }

        public override NodeType NodeType => NodeType.Shape;

        public ImageData ImageData { get; } = new ImageData();

        public bool HasImage => ImageData.ImageBytes != null;
    }

    public class ImageData
    {
        public byte[] ImageBytes { get; set; }

        public ImageType ImageType { get; set; }

        public double CropLeft { get; set; }

        public double CropRight { get; set; }

        public double CropTop { get; set; }

        public double CropBottom { get; set; }

        public void SetImage(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                ImageBytes = ms.ToArray();
            }
        }
    }
}

namespace Aspose.Words.Rendering
{
    /// <summary>
    /// Writes the shape's image as it is: the stand-in renders nothing.
    /// </summary>
    public class ShapeRenderer
    {
        private readonly Drawing.ShapeBase _shape;

        internal ShapeRenderer(Drawing.ShapeBase shape)
        {
            _shape = shape;
        }

        public void Save(Stream stream, Saving.ImageSaveOptions saveOptions)
        {
            byte[] image = (_shape as Drawing.Shape)?.ImageData.ImageBytes ?? new byte[0];
            stream.Write(image, 0, image.Length);
        }
    }
}
