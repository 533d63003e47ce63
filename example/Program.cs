/*
 * Loads the configuration from the XML file named by the first argument, or starts from a new
 * instance when no file exists. It then applies each later Name=Value argument through the
 * matching property descriptor and prints every property. A PropertyChanged handler rewrites the
 * whole file on each reported change, so every effective assignment is saved at once.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

// The caller's part: load the settings file, save it on each change, apply Name=Value arguments.
class Program
{
    static void Main(string[] args)
    {
        var serializer = new XmlSerializer(typeof(Configuration.Configuration));
        Configuration.Configuration configuration;
        if (File.Exists(args[0]))
            using (var reader = File.OpenRead(args[0]))
                configuration = (Configuration.Configuration)serializer.Deserialize(reader);
        else
            configuration = new Configuration.Configuration();

        // Attached only after loading, so deserializing the file never triggers a write back.
        configuration.PropertyChanged += (sender, e) =>
        {
            Console.WriteLine("changed: " + e.PropertyName);
            using (var writer = File.Create(args[0]))
                serializer.Serialize(writer, configuration);
        };

        for (int i = 1; i < args.Length; i++)
        {
            // The limit of 2 splits at the first '=' only, so "A=b=c" gives name A and value
            // "b=c".
            var pair = args[i].Split(new[] { '=' }, 2);
            var property = TypeDescriptor.GetProperties(configuration)[pair[0]];
            property.SetValue(configuration, property.Converter.ConvertFromInvariantString(pair[1]));
        }

        foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(configuration))
            Console.WriteLine(property.Name + " = " + property.GetValue(configuration));
    }
}
