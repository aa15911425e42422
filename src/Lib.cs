/*
 * Static helpers that copy, read, write and compare public properties by name through reflection,
 * and that save objects to XML files and load them back. Copy clones an object through its
 * parameterless constructor and copies only properties of the simple types CopyTypeCheck accepts.
 * The file helpers work as a pair: SaveObjectToXml creates the parent folder and writes with
 * XmlSerializer, and LoadObjectFromXml reads a file back, either as a new object or by copying its
 * properties into an existing one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace StockerMapEditor
{
    class Lib
    {
        /// <summary>
        /// The runtime type needs a public parameterless constructor, because
        /// Activator.CreateInstance throws otherwise; a null value throws NullReferenceException.
        /// </summary>
        public static object Copy(object value)
        {
            if (value == null) throw new NullReferenceException();

            var _type = value.GetType();
            var obj = Activator.CreateInstance(_type);
            if (obj == null) return null;

            var _propertys = _type.GetProperties();

            // Only writable properties whose type passes CopyTypeCheck are copied; others keep the
            // value the constructor gave them. Values are assigned as they are, so a string
            // property ends up referring to the same string.
            foreach (PropertyInfo _property in _propertys)
            {
                if (!_property.CanWrite)
                {
                    continue;
                }
                if (!CopyTypeCheck(_property.PropertyType))
                {
                    continue;
                }
                _property.SetValue(obj, _property.GetValue(value));
            }
            return obj;
        }

        /// <summary>
        /// Matches the name exactly and with case sensitivity. Null is returned both when no
        /// property matches and when the matching property's value is null.
        /// </summary>
        public static object GetProperty(object value, string propertyName)
        {
            var _type = value.GetType();
            var _propertys = _type.GetProperties();

            foreach (var _property in _propertys)
            {
                if (_property.Name == propertyName) return _property.GetValue(value);
            }
            return null;
        }

        /// <summary>
        /// Converts the input to the property's type before setting it, so the string "12" sets an
        /// int property to 12. A name with no match changes nothing. A failed conversion or setter
        /// is shown in a message box and not thrown.
        /// </summary>
        public static void SetProperty(object value, string propertyName, object propertyValue)
        {
            try
            {
                var _type = value.GetType();
                var _propertys = _type.GetProperties();

                foreach (var _property in _propertys)
                {
                    if (_property.Name == propertyName)
                    {
                        var _convertValue = Convert.ChangeType(propertyValue, _property.PropertyType);
                        _property.SetValue(value, _convertValue);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 값의 비교.
        /// return 1 => value의 propertyValue가 입력 propertyValue보다 큰 경우
        /// return 0 => value의 propertyValue가 입력 propertyValue와 같은 경우
        /// return -1 => value의 propertyValue가 입력 propertyValue보다 작은 경우
        /// return -1 => 에러인 경우
        /// </summary>
        public static int ComparableValue(object value, string propertyName, object propertyValue)
        {
            var _type = value.GetType();
            var _propertys = _type.GetProperties();
            object _value = null;

            foreach (var _property in _propertys)
            {
                if (_property.Name == propertyName)
                {
                    // The input is converted to the property's type before comparing, so "5"
                    // compared against an int property of 3 gives -1. An input that can't be
                    // converted, such as DBNull for an int property, is an error and gives -1.
                    try
                    {
                        propertyValue = Convert.ChangeType(propertyValue, _property.PropertyType);
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                    _value = _property.GetValue(value);
                    break;
                }
            }
            // Reached when no property has that name or the stored value is null.
            if (_value == null) return -1;

            IComparable stored = _value as IComparable;
            // Compares the stored value against the input, so the sign is from the stored side: a
            // stored 3 and an input of 5 give -1.
            return stored.CompareTo(propertyValue);
        }

        /// <summary>
        /// Any type not listed, such as decimal, DateTime, byte, an enum or a class other than
        /// string, returns false, so Copy leaves such properties at their defaults.
        /// </summary>
        public static bool CopyTypeCheck(Type type)
        {
            if (type == typeof(bool)) return true;
            else if (type == typeof(short)) return true;
            else if (type == typeof(int)) return true;
            else if (type == typeof(long)) return true;
            else if (type == typeof(ushort)) return true;
            else if (type == typeof(uint)) return true;
            else if (type == typeof(ulong)) return true;
            else if (type == typeof(float)) return true;
            else if (type == typeof(double)) return true;
            else if (type == typeof(string)) return true;
            else if (type == typeof(Color)) return true;

            else return false;
        }

        /// <summary>
        /// Returns null when the file does not exist. Read and deserialize errors are rethrown, and
        /// the finally block closes the stream in every case.
        /// </summary>
        public static T LoadObjectFromXml<T>(string filename) where T : class, new()
        {
            if (!File.Exists(filename)) return null;
            XmlSerializer _serializer = new XmlSerializer(typeof(T));
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                if (fileStream.CanRead)
                {
                    var _deserialized = _serializer.Deserialize(fileStream);
                    if (_deserialized == null) throw new NullReferenceException("Deserialize object is null");
                    // A result of another type throws InvalidCastException instead of returning
                    // null.
                    if (_deserialized is T)
                        return (T)_deserialized;
                    else
                        throw new InvalidCastException(string.Format("Deserialize object is not {0} type.", typeof(T).Name));
                }
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (fileStream != null) fileStream.Close();
                fileStream = null;
            }
            return null;
        }

        /// <summary>
        /// Copies every writable property not marked XmlIgnore from the loaded object into obj, so
        /// ignored and read-only properties keep their current values. It returns false when the
        /// file is missing.
        /// </summary>
        public static bool LoadObjectFromXml<T>(T obj, string filepath) where T : class, new()
        {
            // A missing file gives null here, so the method returns false; a file that cannot be
            // deserialized throws from this call instead.
            var _deserialized = LoadObjectFromXml<T>(filepath);
            if (_deserialized != null)
            {
                var _propertys = obj.GetType().GetProperties();
                foreach (var _property in _propertys)
                {
                    var isIgnore = _property.GetCustomAttributes(typeof(XmlIgnoreAttribute), true);
                    if (isIgnore.Length != 0 || !_property.CanWrite) continue;

                    var value = _property.GetValue(_deserialized, null);
                    _property.SetValue(obj, value, null);
                }
                return true;
            }
            return false;
        }

        public static bool SaveObjectToXml(object obj, string filepath)
        {
            // A null or empty path returns false before any folder or file is touched.
            if (filepath == null || filepath.Length == 0) return false;

            FileStream fileStream = null;
            StreamWriter streamWriter = null;
            try
            {
                CreateParentFolderIfNotExist(filepath);
                XmlSerializer _serializer = new XmlSerializer(obj.GetType());
                // FileMode.Create truncates any existing file so the old contents are replaced,
                // and FileShare.None keeps other readers out until the stream closes.
                fileStream = new FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.None);
                if (fileStream.CanWrite)
                {
                    streamWriter = new StreamWriter(fileStream, System.Text.Encoding.UTF8);
                    // serialized
                    _serializer.Serialize(streamWriter, obj);
                    // Adds a line break after the serialized document. Flush pushes the buffered
                    // text to the file before true is returned, and the finally block then closes
                    // the writer and then the stream.
                    streamWriter.WriteLine();
                    streamWriter.Flush();
                    return true;
                }
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (streamWriter != null) streamWriter.Close();
                if (fileStream != null) fileStream.Close();
                streamWriter = null;
                fileStream = null;
            }
            return false;
        }

        /// <summary>
        /// Resolves a relative name to a full path first so that it has a real parent. Returns
        /// false when there is no parent, as for a drive root, and otherwise whether the folder
        /// exists afterwards. Only IOException is caught, so an access-denied error propagates to
        /// the caller.
        /// </summary>
        public static bool CreateParentFolderIfNotExist(string file_path)
        {
            var folder = Directory.GetParent(Path.GetFullPath(file_path));
            if (folder == null) return false;
            try
            {
                if (!folder.Exists)
                {
                    folder.Create();
                }

                return Directory.Exists(folder.FullName);
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
