using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

using Garvaren.Common.Collections;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Base class of all collections of connections and their mappings.
	/// </summary>
	/// <typeparam name="TConnInfo">
	/// The type of connection information for the connections in this connection mapping.
	/// </typeparam>
	/// <typeparam name="TMapping">
	/// The mapping type contained in the mapping collection.
	/// </typeparam>
	public class FieldbusConnectionMappings<TConnInfo, TMapping> : NamedCollection<TMapping, string>, Common.INamed<TConnInfo>
		where TConnInfo : FieldbusConnectionInformation
		where TMapping : FieldbusMapping
	{
		// MEMBERS

		/// <summary>
		/// The connection information of this collection.
		/// </summary>
		TConnInfo connInformation;


		// CTR

		/// <param name="connectionInformation">
		/// The connection information associated with this collection.
		/// </param>
		protected FieldbusConnectionMappings(TConnInfo connectionInformation)
		{
			// This is checked before subscribing, so a null argument gives ArgumentNullException.
			this.connInformation = this.ValidateConnInformation( connectionInformation, "connectionInformation" );

			this.connInformation.PropertyChanging += this.componentPropertyChangingHandler;
			this.connInformation.PropertyChanged += this.componentPropertyChangedHandler;
		}


		TConnInfo ValidateConnInformation(TConnInfo value, string argumentName)
		{
			if ( value == null )
				throw new ArgumentNullException( argumentName );

			return value;
		}


		/// <summary>
		/// The name of this configuration.
		/// </summary>
		/// <seealso cref="Common.INamed{T}.Name"/>
		public TConnInfo Name
		{
			get { return this.connInformation; }
			set 
			{
				var prev = this.connInformation;
				// The new value is stored before PropertyChanging is raised, so listeners that
				// throw InvalidOperationException veto the change and the previous information is
				// restored.
				this.connInformation = this.ValidateConnInformation( value, "value" );
				
				try
				{
					this.notifyPropertyChanging( "Name" );
				}
				catch ( InvalidOperationException exc )
				{
					this.connInformation = prev;
					throw exc;
				}

				if ( prev != null )
				{
					prev.PropertyChanging -= this.componentPropertyChangingHandler;
					prev.PropertyChanged -= this.componentPropertyChangedHandler;
				}

				// Handlers move to the new connection information only after the change was
				// accepted.
				this.connInformation.PropertyChanging += this.componentPropertyChangingHandler;
				this.connInformation.PropertyChanged += this.componentPropertyChangedHandler;

				this.notifyPropertyChange( "Name" );
			}
		}


		#region Collection methods

		/// <inheritdoc />
		public override TMapping this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				// Assigning an equal mapping leaves the list, its subscriptions and its
				// notifications untouched.
				if ( base[index].Equals( value ) )
					return;

				var prev = base[index];
				// The outgoing mapping is taken out before the new name is validated, so its own
				// name is not in the list during the check. Removing it also unhooks it and raises
				// a Remove notification.
				this.Remove( index );

				// Sized to the shortened count; the rebuild loop runs one step past it to reinsert
				// at index. Example: with [a,b,c] and index 1, list is [a,c] and the loop adds a,
				// the new item, then list[1] = c.
				var list = new TMapping[this.Count];
				try
				{
					this.NameValidatingHandler( this, new FieldbusMappingNameValidatingEventArgs( value.Name ) );
				}
				catch ( InvalidOperationException exc )
				{
					// oops, roll back!
					Array.Copy( this.Objects, list, this.Objects.Length );
					base.Clear();
					// base.Add is used so the rebuild neither revalidates nor resubscribes items
					// that are already hooked.
					for ( int i = 0; i < list.Length + 1; i++ )
					{
						if ( i != index )
						{
							// Items after the insertion point come from one slot earlier in the
							// shortened copy.
							int iFix = ( i > index ) ? -1 : 0;
							base.Add( list[i + iFix] );
						}
						else
							base.Add( prev );
					}

					prev.PropertyChanging += this.componentPropertyChangingHandler;
					prev.PropertyChanged += this.componentPropertyChangedHandler;
					prev.NameValidating += this.NameValidatingHandler;

					throw exc;
				}

				// not invalid, so copy list in full
				Array.Copy( this.Objects, list, this.Objects.Length );
				// This is reached only when no validation listener threw.
				base.Clear();

				for ( int i = 0; i < list.Length + 1; i++ )
				{
					if ( i != index )
					{
						int iFix = ( i > index ) ? -1 : 0;
						base.Add( list[i + iFix] );
					}
					else
						base.Add( value );
				}

				value.PropertyChanged += this.componentPropertyChangedHandler;
				value.NameValidating += this.NameValidatingHandler;
			}
		}


		/// <summary>
		/// Indexer for this mapping collection by name.
		/// </summary>
		/// <param name="name">
		/// Name of the mapping to find.
		/// </param>
		/// <returns>
		/// The named mapping.
		/// </returns>
		public override TMapping this[string name]
		{
			get
			{ return base[name]; }
		}


		/// <summary>
		/// Adds a mapping to this connection.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// mapping is null.
		/// </exception>
		public override void Add( TMapping mapping )
		{
			if ( mapping == null )
				throw new ArgumentNullException( "mapping" );

			// Validation listeners reject a name by throwing. Validating first keeps a rejected
			// mapping out of the list and unsubscribed.
			NameValidatingHandler( this, new FieldbusMappingNameValidatingEventArgs( mapping.Name ) );

			base.Add( mapping );

			mapping.PropertyChanging += this.componentPropertyChangingHandler;
			mapping.PropertyChanged += this.componentPropertyChangedHandler;
			mapping.NameValidating += this.NameValidatingHandler;

			this.notifyCollectionChange( CollectionChangeAction.Add );
		}


		/// <summary>
		/// Removes a name mapping from this collection.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// mapping is null.
		/// </exception>
		public override void Remove( TMapping mapping )
		{
			if ( mapping == null )
				throw new ArgumentNullException( "mapping" );

			base.Remove( mapping );

			mapping.PropertyChanging -= this.componentPropertyChangingHandler;
			mapping.PropertyChanged -= this.componentPropertyChangedHandler;
			mapping.NameValidating -= this.NameValidatingHandler;

			this.notifyCollectionChange( CollectionChangeAction.Remove );
		}


		/// <summary>
		/// Removes the <see cref="FieldbusMapping"/> element at the given <paramref name="index"/>.
		/// </summary>
		/// <param name="index">
		/// The zero-based index of the element to remove from this collection.
		/// </param>
		public override void Remove( int index )
		{
			// The item is read before removal so its handlers can still be detached.
			var val = this[index];

			base.Remove( index );

			val.PropertyChanging -= this.componentPropertyChangingHandler;
			val.PropertyChanged -= this.componentPropertyChangedHandler;
			val.NameValidating -= this.NameValidatingHandler;

			this.notifyCollectionChange( CollectionChangeAction.Remove );
		}


		/// <summary>
		/// Removes all items from this collection.
		/// </summary>
		public override void Clear()
		{
			// An empty collection raises no Refresh or configuration notification.
			if ( this.Count == 0 )
				return;

			// Handlers are detached before base.Clear, while the items can still be enumerated.
			foreach ( var m in this.Objects )
			{
				m.PropertyChanging -= this.componentPropertyChangingHandler;
				m.PropertyChanged -= this.componentPropertyChangedHandler;
				m.NameValidating -= this.NameValidatingHandler;
			}

			base.Clear();

			this.notifyCollectionChange( CollectionChangeAction.Refresh );
		}

		#endregion


		#region Notification methods

		/// <summary>The thing that changed.</summary>
		internal event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// Notification that the PropertyChanged event has occurred in this collection or a child of this collection.
		/// </summary>
		/// <seealso cref="PropertyChanged"/>
		void notifyPropertyChange( string propertyName )
		{
			var evt = this.PropertyChanged;
			if ( evt != null )
				evt( this, new PropertyChangedEventArgs( propertyName ) );

			// Every property change is also reported as a configuration change.
			this.notifyConfigurationChange();
		}


        /// <summary>The thing that is going to change.</summary>
		internal event PropertyChangingEventHandler PropertyChanging;


        /// <summary>
		/// Notification that the PropertyChanging event has occurred in this collection or a child of this collection.
		/// </summary>
		/// <seealso cref="PropertyChanging"/>
		void notifyPropertyChanging( string propertyName )
		{
			// Only a pending change; no configuration change is reported here.
			var evt = this.PropertyChanging;
			if ( evt != null )
				evt( this, new PropertyChangingEventArgs( propertyName ) );
		}


		/// <summary>
		/// Notification that the contents of this collection have changed.
		/// </summary>
		internal event CollectionChangeEventHandler CollectionChanged;


        /// <summary>
		/// Notification that the CollectionChanged event has occurred in this collection.
		/// </summary>
		/// <seealso cref="CollectionChanged"/>
		void notifyCollectionChange( CollectionChangeAction action )
		{
			var evt = this.CollectionChanged;
			if ( evt != null )
				evt( this, new CollectionChangeEventArgs( action, this ) );

			this.notifyConfigurationChange();
		}

        /// <summary>
		/// Notification that the configuration of this collection has changed.
		/// </summary>
		internal event EventHandler<FieldbusMappingChangedEventArgs> ConfigurationChanged;

		/// <summary>
		/// Notification that a direct configuration change has occurred. This method doesn't note whether the notification was generated or directly by the collection or its children, merely that the collection or one of its children has changed. Use NotifyCollectionChange or NotifyPropertyChange for notification of these cases, respectively.
		/// </summary>
		void notifyConfigurationChange()
		{
			var evt = this.ConfigurationChanged;
			if ( evt != null )
				evt( this, new FieldbusMappingChangedEventArgs() );
		}


		/// <summary>
		/// Propogates NameValidatingHandler notification from here to the top of the application.
		/// </summary>
		void NameValidatingHandler( object sender, FieldbusMappingNameValidatingEventArgs e )
		{
			// The sender is replaced with this collection but the same args are passed on. An
			// exception thrown by a listener reaches the caller of Add or the indexer setter.
			var evt = this.NameValidating;
			if ( evt != null )
				evt( this, e );
		}

		#endregion Notification methods


		/// <summary>
		/// Writes collection information to xml element.
		/// </summary>
		internal void WriteToElement( XmlElement element )
		{
			// write mappings
			foreach ( var mapping in this.Objects )
			{
				// Each mapping must implement IParameterFileStorable or the cast throws. Elements
				// are appended in collection order.
				var mappingElement = ( (IParameterFileStorable)mapping ).ToXml( element.OwnerDocument );
				element.AppendChild( mappingElement );
			}
		}


		#region event handlers

		/// <summary>
		/// Handles <see cref="PropertyChanged"/> from a component of this connection or its child collections.
		/// </summary>
		void componentPropertyChangedHandler( object sender, PropertyChangedEventArgs e )
		{
			// The original sender and args are forwarded so listeners can tell which mapping
			// changed.
			var evt = this.PropertyChanged;
			if ( evt != null )
				evt( sender, e );

			this.notifyConfigurationChange();
		}


		/// <summary>
		/// Handles PropertyChanging notification from a component of this connection or its child collections.
		/// </summary>
		void componentPropertyChangingHandler( object sender, PropertyChangingEventArgs e )
		{
			// Any pending change in a component is reported as a pending "Name" change of this
			// collection.
			var evt = this.PropertyChanging;
			if ( evt != null )
				evt( this, new PropertyChangingEventArgs( "Name" ) );
		}


		/// <summary>
		/// Raised when a mapping name needs to be validated.
		/// </summary>
		internal event EventHandler<FieldbusMappingNameValidatingEventArgs> NameValidating;

		#endregion
	}
}
