/*
 * Tests that EdupenDoc.Serialize and DeSerialize round-trip a two-page document through a
 * temporary file, and that DeSerialize fails on a missing file or a foreign serialized type
 * without creating the file or the object. Each test uses a random .epDoc name in the temp folder
 * and deletes it in finally. OtherProgramsData's static counter shows whether a load reached its
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SelroFen.EdupenPRO.Models;
using Xunit;

namespace SelroFen.EdupenPRO.Tests
{
    /// <summary>
    /// Saving and opening a document file (DocManager's Save, Save as and Open write and read
    /// through EdupenDoc).
    /// </summary>
    public class DocumentFileTests
    {
        /// <summary>
        /// A serializable type that is not part of a document; it counts how often a load made it.
        /// </summary>
        [Serializable]
        private class OtherProgramsData : ISerializable
        {
            public static int Made;

            public OtherProgramsData() { }

            /// <summary>
            /// BinaryFormatter rebuilds an ISerializable object through this constructor, so Made
            /// rises only if a load actually builds one.
            /// </summary>
            protected OtherProgramsData(SerializationInfo info, StreamingContext context) { Made++; }

            public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        }

        [Fact]
        public void SavedDocumentOpensWithItsPagesBackgroundAndClips()
        {
            // Every value differs from its default, so a field lost on the way shows up as a
            // failed assertion.
            var image = new ImageClipItem { PosInitialized = true, ScaleX = 1.5, ScaleY = 2, Angle = 30, Left = 10, Top = 20, ImageBytes = new byte[] { 1, 2, 3 } };
            var movie = new MovieClipItem { ScaleX = 1, ScaleY = 1, Left = -5, Top = 7, MediaPath = "file:///C:/movies/a.wmv" };
            var doc = new EdupenDoc
            {
                Pages = new List<EdupenPage>
                {
                    new EdupenPage { BackgroundColor = new Colour(255, 0, 128, 0), Strokes = new byte[] { 9, 8 }, BackgroundImage = new byte[] { 7 }, ClipItems = new List<ClipItem> { image, movie } },
                    new EdupenPage { BackgroundColor = new Colour(255, 255, 255, 255), Strokes = new byte[0], ClipItems = new List<ClipItem>() },
                }
            };
            // A random name keeps repeated runs from reading each other's files.
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".epDoc");

            try
            {
                EdupenDoc.Serialize(fileName, doc);
                EdupenDoc opened = EdupenDoc.DeSerialize(fileName);

                Assert.Equal(2, opened.Pages.Count);
                EdupenPage first = opened.Pages[0];
                // The colour is compared channel by channel in A, R, G, B order.
                Assert.Equal(new byte[] { 255, 0, 128, 0 }, new[] { first.BackgroundColor.A, first.BackgroundColor.R, first.BackgroundColor.G, first.BackgroundColor.B });
                Assert.Equal(new byte[] { 9, 8 }, first.Strokes);
                Assert.Equal(new byte[] { 7 }, first.BackgroundImage);
                var openedImage = Assert.IsType<ImageClipItem>(first.ClipItems[0]);
                Assert.True(openedImage.PosInitialized);
                Assert.Equal(new[] { 1.5, 2, 30, 10, 20 }, new[] { openedImage.ScaleX, openedImage.ScaleY, openedImage.Angle, openedImage.Left, openedImage.Top });
                Assert.Equal(new byte[] { 1, 2, 3 }, openedImage.ImageBytes);
                var openedMovie = Assert.IsType<MovieClipItem>(first.ClipItems[1]);
                Assert.Equal("file:///C:/movies/a.wmv", openedMovie.MediaPath);
                Assert.Equal(new[] { -5.0, 7 }, new[] { openedMovie.Left, openedMovie.Top });
                // The second page never set BackgroundImage, so it must come back null, and its
                // empty clip list must come back empty.
                Assert.Null(opened.Pages[1].BackgroundImage);
                Assert.Empty(opened.Pages[1].ClipItems);
            }
            finally
            {
                // Removes the file even when an assertion fails.
                File.Delete(fileName);
            }
        }

        [Fact]
        public void OpeningAMissingFileFailsWithoutCreatingIt()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".epDoc");

            // DeSerialize must report the missing file, and opening must not make an empty file as
            // a side effect.
            Assert.Throws<FileNotFoundException>(() => EdupenDoc.DeSerialize(fileName));
            Assert.False(File.Exists(fileName));
        }

        [Fact]
        public void OpeningAFileOfAnotherTypeFailsWithoutMakingIt()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".epDoc");
            try
            {
                // Writes a valid BinaryFormatter stream whose root type is not a document.
                using (Stream stream = File.Open(fileName, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(stream, new OtherProgramsData());
                }

                // The load must be refused with SerializationException before the foreign type's
                // constructor runs, leaving Made at 0.
                Assert.Throws<SerializationException>(() => EdupenDoc.DeSerialize(fileName));
                Assert.Equal(0, OtherProgramsData.Made);
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
