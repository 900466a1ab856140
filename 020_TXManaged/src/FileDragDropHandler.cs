/*
 * Checks what is dragged over the editor: a single document file is opened, a single picture file is
 * inserted; anything else cannot be dropped.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TXManaged
{
    internal class FileDragDropHandler
    {
        public enum DraggedFileType
        {
            None,
            Document,
            Image
        }

        private static readonly string[] DocumentExtensions = { ".rtf", ".doc", ".docx", ".txt", ".htm", ".html", ".tx" };

        public bool CanDrop { get; private set; }
        public DraggedFileType FileType { get; private set; }
        public string FileName { get; private set; }

        public void Reset()
        {
            CanDrop = false;
            FileType = DraggedFileType.None;
            FileName = string.Empty;
        }

        /// <summary>
        /// Accepts exactly one existing file that is a document or a picture (see ImageType).
        /// </summary>
        public void CheckDraggedFiles(string[] files)
        {
            Reset();
            if (files == null || files.Length != 1 || !File.Exists(files[0]))
            {
                return;
            }

            string extension = Path.GetExtension(files[0]).ToLowerInvariant();
            ImageType imageType;
            if (DocumentExtensions.Contains(extension))
            {
                FileType = DraggedFileType.Document;
            }
            else if (Enum.TryParse(extension.TrimStart('.').Replace("jpeg", "jpg").Replace("tiff", "tif"), false, out imageType) && imageType != ImageType.UNKNOWN)
            {
                FileType = DraggedFileType.Image;
            }
            else
            {
                return;
            }

            FileName = files[0];
            CanDrop = true;
        }

        public DragDropEffects GetDragDropEffect(DragDropEffects allowedEffect)
        {
            if (!CanDrop)
            {
                return DragDropEffects.None;
            }
            return (allowedEffect & DragDropEffects.Copy) != 0 ? DragDropEffects.Copy : allowedEffect & (DragDropEffects.Move | DragDropEffects.Link);
        }
    }
}
