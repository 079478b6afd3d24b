/*
 * Holds one mapping collection per fieldbus connection and passes its children's events up to the
 * owner. Each collection added through Add or the indexer setter is hooked to three handlers.
 * Configuration edits come back out as this class's ConfigurationChanged, name checks are
 * re-raised as NameValidating with this collection as sender, and property-changing notices reach
 * an overridable hook. Before a collection is accepted, each mapping name is sent through
 * NameValidating and then validateAdd runs, so a subscriber that throws InvalidOperationException
 * stops the change. Every removal path detaches the same three handlers.
 */
using Garvaren.Common.Collections;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	internal class FieldbusConnectionCollection<TMappingCollection, TConnInfo, TMapping> : NamedCollection<TMappingCollection, TConnInfo>
		where TMappingCollection : FieldbusConnectionMappings<TConnInfo, TMapping>
		where TConnInfo : FieldbusConnectionInformation
		where TMapping : FieldbusMapping
	{
		internal event CollectionChangeEventHandler CollectionChanged;
		internal event EventHandler<FieldbusMappingChangedEventArgs> ConfigurationChanged;
		internal event EventHandler<FieldbusMappingNameValidatingEventArgs> NameValidating;
		public FieldbusConnectionCollection() { }

		/// <summary>
		/// The setter replaces the collection at index while keeping its position. The old entry is
		/// removed first, which unhooks it and raises a Remove notice, so a subscriber that
		/// searches the collections for names no longer finds the old entry's names. If validation
		/// throws InvalidOperationException, the old entry is reinserted at index and rehooked
		/// before the exception is rethrown. On success the replacement is inserted and hooked,
		/// followed by one ConfigurationChanged and no Add notice.
		/// </summary>
		public override TMappingCollection this[int index]
		{
			get
			{
				return this.Objects[index];
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				TMappingCollection oldCollection = this.Objects[index];
				this.Remove(index);

				try
				{
					foreach (TMapping mapping in value)
					{
						this.nameValidatingHandler(this, new FieldbusMappingNameValidatingEventArgs(mapping.Name));
					}
					
					this.validateAdd(value);
				}
				catch (InvalidOperationException ex)
				{
					this.insertAt(oldCollection, index);
					oldCollection.ConfigurationChanged += this.configurationChangedHandler;
					oldCollection.NameValidating += this.nameValidatingHandler;
					oldCollection.PropertyChanging += this.propertyChangingHandler;
					throw ex;
				}

				this.insertAt(value, index);
				value.ConfigurationChanged += this.configurationChangedHandler;
				value.NameValidating += this.nameValidatingHandler;
				value.PropertyChanging += this.propertyChangingHandler;
				this.notifyConfigurationChanged();
			}
		}

		public override void Add(TMappingCollection collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			// Names are checked before base.Add, so a rejected collection is never stored or
			// hooked.
			foreach (TMapping mapping in collection)
			{
				this.nameValidatingHandler(this, new FieldbusMappingNameValidatingEventArgs(mapping.Name));
			}

			this.validateAdd(collection);
						
			base.Add(collection);
			collection.ConfigurationChanged += this.configurationChangedHandler;
			collection.NameValidating += this.nameValidatingHandler;
			collection.PropertyChanging += this.propertyChangingHandler;
			this.notifyCollectionChange(CollectionChangeAction.Add);
		}

		public override void Remove(int index)
		{
			// Each Remove overload fetches the entry before removing it so its handlers can still
			// be detached afterwards.
			TMappingCollection collection = this.Objects[index];
			base.Remove(index);
			collection.ConfigurationChanged -= this.configurationChangedHandler;
			collection.NameValidating -= this.nameValidatingHandler;
			collection.PropertyChanging -= this.propertyChangingHandler;
			this.notifyCollectionChange(CollectionChangeAction.Remove);
		}

		public override void Remove(TConnInfo connInfo)
		{
			TMappingCollection collection = base[connInfo];
			base.Remove(connInfo);
			collection.ConfigurationChanged -= this.configurationChangedHandler;
			collection.NameValidating -= this.nameValidatingHandler;
			collection.PropertyChanging -= this.propertyChangingHandler;
			this.notifyCollectionChange(CollectionChangeAction.Remove);
		}
		public override void Remove(TMappingCollection collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}
			base.Remove(collection);
			collection.ConfigurationChanged -= this.configurationChangedHandler;
			collection.NameValidating -= this.nameValidatingHandler;
			collection.PropertyChanging -= this.propertyChangingHandler;
			this.notifyCollectionChange(CollectionChangeAction.Remove);
		}

		public override void Clear()
		{
			// An empty collection returns here, so clearing it raises no events; otherwise a
			// single Refresh notice stands in for per-item removals.
			if (this.Count == 0)
			{
				return;
			}
			foreach (TMappingCollection collection in this.Objects)
			{
				collection.ConfigurationChanged -= this.configurationChangedHandler;
				collection.NameValidating -= this.nameValidatingHandler;
				collection.PropertyChanging -= this.propertyChangingHandler;
			}
			base.Clear();
			this.notifyCollectionChange(CollectionChangeAction.Refresh);
		}

		/// <summary>
		/// ConfigurationChanged follows every CollectionChanged, so listeners on it alone see adds,
		/// removals and clears as well as edits inside the children.
		/// </summary>
		private void notifyCollectionChange(CollectionChangeAction action)
		{
			CollectionChangeEventHandler handler = this.CollectionChanged;
			if (handler != null)
			{
				handler(this, new CollectionChangeEventArgs(action, this));
			}
			this.notifyConfigurationChanged();
		}

		private void notifyConfigurationChanged()
		{
			EventHandler<FieldbusMappingChangedEventArgs> handler = this.ConfigurationChanged;
			if (handler != null)
			{
				handler(this, new FieldbusMappingChangedEventArgs());
			}
		}

		private void configurationChangedHandler(object sender, FieldbusMappingChangedEventArgs e)
		{
			this.notifyConfigurationChanged();
		}

		private void nameValidatingHandler(object sender, FieldbusMappingNameValidatingEventArgs e)
		{
			EventHandler<FieldbusMappingNameValidatingEventArgs> handler = this.NameValidating;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Uses the property-changing hook with "Name" as the add check; the hook is empty here, so
		/// only a derived override can reject a collection at this step.
		/// </summary>
		private void validateAdd(TMappingCollection collection)
		{
			this.propertyChangingHandler(collection, new PropertyChangingEventArgs("Name"));
		}

		protected virtual void propertyChangingHandler(object sender, PropertyChangingEventArgs e) {}

		/// <summary>
		/// Rebuilds the list with collection placed at index using base.Clear and base.Add, so no
		/// events fire and no handlers are attached or detached; index must lie between 0 and
		/// Count. With [A, B] and index 1: i=0 adds A, i=1 adds the new item, i=2 uses offset -1
		/// and adds B, giving [A, new, B].
		/// </summary>
		internal void insertAt(TMappingCollection collection, int index)
		{
			TMappingCollection[] mappings = new TMappingCollection[this.Count];
			Array.Copy(this.Objects, mappings, this.Objects.Length);
			base.Clear();
			for (int i = 0; i < mappings.Length + 1; i++)
			{
				if (i != index)
				{
					int offset = (i > index ? -1 : 0);
					base.Add(mappings[i + offset]);
				}
				else
				{ 
					base.Add(collection);
				}
			}
		}
	}
}
