using BRILEVIO.Utilities.Extensions;

namespace Acars.Models.Client;

public class PirepFieldCollection : List<PirepField>
{
    public PirepFieldCollection()
    {
    }

    public PirepFieldCollection(IEnumerable<PirepField> items)
        : base(items)
    {
    }

    /// <summary>
    /// Both indexers return the first match or null; an int argument looks up RemoteId, not a list
    /// position.
    /// </summary>
    public PirepField? this[int id] => Find(f => f.RemoteId == id);

    public PirepField? this[string name] => Find(field => field.Name == name);

    public void Add(string key, string value)
    {
        Add(PirepField.Create(key, value));
    }

    /// <summary>
    /// Empty values are dropped. A field whose name matches an existing one with a different value
    /// updates that value and resets Exported to false. A field with the same name and the same
    /// value is not added again.
    /// </summary>
    public new void Add(PirepField item)
    {
        if(string.IsNullOrEmpty(item.Value))
            return;

        if (string.IsNullOrEmpty(item.Slug))
        {
            item.Slug = item.Name.ToSlug();
        }

        var foundField = this.FirstOrDefault(f => f?.Name == item.Name);
        if (foundField != null)
        {
            if (foundField.Value != item.Value)
            {
                foundField.Value = item.Value;
                foundField.Exported = false;
            }

            return;
        }

        base.Add(item);
    }

    public void AddRange(PirepField[] fields)
    {
        foreach (var field in fields)
        {
            Add(field);
        }
    }
}
