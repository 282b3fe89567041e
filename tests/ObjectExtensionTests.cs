/*
 * Checks with xUnit facts how the extension models keep their built-in and custom values in one
 * Extensions dictionary. Each fact builds its own model, so no state is shared and the facts can
 * run in any order. Together they cover model names, defaults read through the ObjectBase view,
 * the custom-key list, a DataContractSerializer round trip, and stored values of the wrong type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Common;
using Xunit;

namespace PELDEBEX.ServerCluster.Extension.Tests
{
    /// <summary>
    ///     The tests of the object extension models.
    /// </summary>
    public class ObjectExtensionTests
    {
        [Fact]
        public void ModelsCarryTheirNameAndStoreIsRemovedFalse()
        {
            var models = new ObjectExtension[] {new CompanyExtension(), new ContactExtension(), new ProjectExtension()};
            Assert.Equal(new[] {"CompanyExtension", "ContactExtension", "ProjectExtension"}, Array.ConvertAll(models, model => model.ObjectName));
            foreach (var model in models)
            {
                // A fresh model is expected to store IsRemoved as false while PropertyNames stays
                // empty, so built-in keys must be kept out of that list.
                Assert.Equal(false, model.Extensions["IsRemoved"]);
                Assert.Empty(model.PropertyNames);
            }
        }

        [Fact]
        public void BuiltInPropertiesLiveInExtensionsWithDefaults()
        {
            var extension = new ObjectExtension("Task");
            // Going through the ObjectBase view exercises the overriding properties rather than
            // the dictionary itself.
            ObjectBase<ObjectExtension> model = extension;
            Assert.Equal(Guid.Empty, model.Id);
            Assert.False(model.IsRemoved);
            Assert.Equal(0, model.Version);
            Assert.Equal(Constants.SqlMinimumDateTime, model.Timestamp);

            var id = Guid.NewGuid();
            var timestamp = new DateTime(2024, 5, 6, 7, 8, 9);
            model.Id = id;
            model.IsRemoved = true;
            model.Version = 3;
            model.Timestamp = timestamp;
            Assert.Equal(id, model.Id);
            Assert.True(model.IsRemoved);
            Assert.Equal(3, model.Version);
            Assert.Equal(timestamp, model.Timestamp);
            // All four setters write into the same dictionary, so it must then hold exactly these
            // four keys.
            Assert.Equal(new Dictionary<string, object> {{"Id", id}, {"IsRemoved", true}, {"Version", 3}, {"Timestamp", timestamp}}, extension.Extensions);

            // Replacing the whole dictionary drops the stored true, so IsRemoved falls back to
            // false while Version reads the new 7.
            extension.Extensions = new Dictionary<string, object> {{"Version", 7}};
            Assert.Equal(7, model.Version);
            Assert.False(model.IsRemoved);
        }

        [Fact]
        public void PropertyNamesListOnlyCustomKeysAsACopy()
        {
            var model = new CompanyExtension {Id = Guid.NewGuid(), Version = 1, Timestamp = DateTime.Now};
            model.Extensions["Name"] = "Acme";
            model.Extensions["Employees"] = 12;

            var names = model.PropertyNames;
            Assert.Equal(new[] {"Name", "Employees"}, names);

            names.Clear();
            // Four built-in keys plus Name and Employees make six, and clearing the returned list
            // must not change that, so PropertyNames hands out a copy.
            Assert.Equal(6, model.Extensions.Count);
        }

        [Fact]
        public void ModelSurvivesDataContractSerialization()
        {
            var model = new ContactExtension {Id = Guid.NewGuid(), Version = 2, Timestamp = new DateTime(2020, 1, 2)};
            model.Extensions["Email"] = "someone@example.com";
            var serializer = new DataContractSerializer(typeof(ContactExtension));
            using var stream = new MemoryStream();

            serializer.WriteObject(stream, model);
            // WriteObject leaves the stream at its end, so it is rewound before reading.
            stream.Position = 0;
            var copy = (ContactExtension) serializer.ReadObject(stream);

            Assert.Equal("ContactExtension", copy.ObjectName);
            Assert.Equal(model.Extensions, copy.Extensions);
        }

        [Fact]
        public void StoredValueOfAnotherTypeThrowsWhenRead()
        {
            var model = new ProjectExtension();
            model.Extensions["Version"] = 5L;
            model.Extensions["IsRemoved"] = null;

            // The getters are expected to cast the stored object directly: unboxing a boxed long 5
            // to int throws InvalidCastException, and unboxing null to bool throws
            // NullReferenceException.
            Assert.Throws<InvalidCastException>(() => model.Version);
            Assert.Throws<NullReferenceException>(() => model.IsRemoved);
        }
    }
}
