/*
 * Holds the library's version numbers, application and platform identifiers, and the shared table
 * wrappers for the model types. Each wrapper lives in a public static field and is created lazily
 * by a matching static property the first time that property is read. InitializeMainLibDatabases
 * goes through those properties to call CreateIfNotExist on each table.
 * InitializeMainLibDefinitions hands each wrapper a fresh model object through SetNames, guarded
 * by a static flag. CloseMasterDatatablesMain closes only the wrappers whose fields are already
 * set. Because both initialization methods reach the wrappers through the same properties,
 * whichever runs first creates the instances and the other reuses them.
 */
using BelraTro.Helpers;
using BelraTro.Models;

namespace BelraTro
{
  /// <summary>
  /// Has no instance state of its own. Its only instance members are the empty constructor and
  /// InitializeMainLibDefinitions, and that method reads and writes a static flag, so every
  /// instance shares one initialization state.
  /// </summary>
  public class MainDefinitions
  {
    /// <summary>
    /// The layout database version reads as major 1, minor 1, revision 50. Because these are const,
    /// the values are copied into any assembly that references them when that assembly is compiled.
    /// A change here only shows up there after that assembly is rebuilt.
    /// </summary>
    public const int PRINETRO_LAYOUT_DATABASE_MAJOR_VERSION = 1;
    public const int PRINETRO_LAYOUT_DATABASE_MINOR_VERSION = 1;
    public const int PRINETRO_LAYOUT_DATABASE_REVISION_VERSION = 50;

    /// <summary>
    /// The main database version reads as major 1, minor 0, revision 78. It is kept apart from the
    /// layout version above, so either set of numbers can be bumped without touching the other.
    /// </summary>
    public const int PRINETRO_DATABASE_MAJOR_VERSION = 1;
    public const int PRINETRO_DATABASE_MINOR_VERSION = 0;
    public const int PRINETRO_DATABASE_REVISION_VERSION = 78;

    /// <summary>
    /// Application identifiers are kept as lowercase GUID strings. They are plain strings, so an
    /// ordinary == comparison against them is case-sensitive, and the same GUID written in
    /// uppercase would not match.
    /// </summary>
    public const string PRINETRO_DSD_GUID = "743a6bd5-fa74-4f20-93d7-f204f4ea3ffa";
    public const string PRINETRO_RM_GUID = "b448e769-d197-4fdc-a803-6d590b66e20e";
    public const string PRINETRO_SFA_GUID = "487b2470-cbc2-4c5e-beb3-4fc707da6e7e";
    public const string PRINETRO_DM_GUID = "86ffb74e-f293-4487-899e-97bd4602d052";
    public const string PRINETRO_WR_GUID = "d8e52253-6d09-4c98-8235-0125f662f129";

    // Non original application definitions --------------------------
    public const string PRINETRO_SFA_RM_GUID = "487b2470-cbc2-4c5e-beb3-4fc707da6e7e";
    public const string PRINETRO_SFA_RM_DSD_GUID = "9f961397-7b6d-4f68-b999-505388441bf5";


    // Defined Platforms -------------------------------------------------
    public const string PLATFORM_UWP_GUID = "E14C04F7-315C-4A1A-9EBA-6904CE6722A5";
    /// <summary>
    /// Platform identifiers are written in uppercase, unlike the application identifiers above.
    /// Guid.ToString produces lowercase text, so comparing a formatted Guid with these constants
    /// needs a case-insensitive comparison.
    /// </summary>
    public const string PLATFORM_ANDROID_GUID = "9D45A741-A429-4696-BF3B-66FB87F542AE";
    public const string PLATFORM_iOS_GUID = "97B03283-9CAC-4BF6-ADEA-57238E61D405";
    public const string PLATFORM_COMMON_GUID = "F66999BE-F94C-4DC6-B7CF-BC5734191EA4";

    // WebAPI Response Custom Tags
    public const string WEBAPI_FILENAME_PROCESS_STARTED = "FILENAME_PROCESS_STARTED";
    /// <summary>
    /// Only the string value exists at run time. Renaming the constant leaves the tag text
    /// unchanged, while editing the string changes the tag itself.
    /// </summary>
    public const string WEBAPI_FILENAME_WAS_EMPTY = "FILENAME_WAS_EMPTY";
    #region Constructors

    /// <summary>
    /// Does nothing. An instance is only needed to call InitializeMainLibDefinitions, since every
    /// other member here is static.
    /// </summary>
    public MainDefinitions()
    {
     
    }
    #endregion

      #region Public

    //
    // Only use this method to create/update the model "databases" in the current datapath
    //
    public static void InitializeMainLibDatabases()
    {
      // Logs on entry and again at the end. A welcome line with no completion line after it shows
      // that one of the CreateIfNotExist calls below did not return normally.
      Logger.LogInfo("MainDefinitions", "InitializeMainLibDatabases Welcome!");
      // Each line reads a property, which creates that table's wrapper on first use and stores it
      // in its static field, then asks the wrapper to create its table if absent. After this
      // method returns, every wrapper named here is set, so CloseMasterDatatablesMain will close
      // each of them.
      ItemSiteDB.CreateIfNotExist();
      AllocationDB.CreateIfNotExist();
      CustomerPriceListDB.CreateIfNotExist();
      ClientDB.CreateIfNotExist();
      ReceivePaymentApplyToDB.CreateIfNotExist();
      ReceivePaymentDB.CreateIfNotExist();
      PaymentMethodDB.CreateIfNotExist();
      CustomerDB.CreateIfNotExist();
      TaxCodeDB.CreateIfNotExist();
      TermsDB.CreateIfNotExist();
      LoaderDriverMapDB.CreateIfNotExist();
      SOPickingStatusDB.CreateIfNotExist();
      SOPickingStatusMsgDB.CreateIfNotExist();
      SOPickingOrderItemNoteDB.CreateIfNotExist();
      // Tables are visited one after another in this fixed order with no error handling. An
      // exception from one call ends the method and leaves the later tables in the list unvisited
      // for this run.
      DeliveryOrderDB.CreateIfNotExist();
      DeliveryOrderItemDB.CreateIfNotExist();
      InvoiceItemsDB.CreateIfNotExist();
      InvoicesDB.CreateIfNotExist();
      DeliveryAcknowledgementDB.CreateIfNotExist();
      DeliveryAcknowledgementLinkDB.CreateIfNotExist();
      UnitOfMeasureDB.CreateIfNotExist();
      UnitOfMeasureDefaultUnitDB.CreateIfNotExist();
      UnitOfMeasureRelatedUnitDB.CreateIfNotExist();
      PriceLevelPerItemDB.CreateIfNotExist();
      PriceLevelDB.CreateIfNotExist();
      ItemDB.CreateIfNotExist();
      ItemTypeDB.CreateIfNotExist();
      ProductImageDB.CreateIfNotExist();
      RouteDB.CreateIfNotExist();
      ClientOptionDB.CreateIfNotExist();
      SalesCallPriceListRestrictionDB.CreateIfNotExist();
      SalesCallsDB.CreateIfNotExist();
      SalesOrderDB.CreateIfNotExist();
      SalesOrderItemDB.CreateIfNotExist();
      ScheduledCallDB.CreateIfNotExist();
      CustomerShippingMethodRelationDB.CreateIfNotExist();
      ShipMethodsDB.CreateIfNotExist();
      SalesRepDB.CreateIfNotExist();
      UsersDB.CreateIfNotExist();
      UserRoleDB.CreateIfNotExist();
      InventorySiteDB.CreateIfNotExist();
      StopDB.CreateIfNotExist();
      ProductCatalogDB.CreateIfNotExist();
      CatalogPackageDB.CreateIfNotExist();
      CatalogFieldDB.CreateIfNotExist();
      CatalogPriceDB.CreateIfNotExist();
      CatalogDB.CreateIfNotExist();
      // PricingModuleDB is created here, among the catalog tables, but its SetNames call sits near
      // the end of InitializeMainLibDefinitions. The two lists are kept by hand and in different
      // orders, so a new table has to be added to both and to CloseMasterDatatablesMain.
      PricingModuleDB.CreateIfNotExist();
      SalesOrderDocumentDB.CreateIfNotExist();
      MasterCustomDB.CreateIfNotExist();
      MasterGridCustomDB.CreateIfNotExist();
      MasterButtonCustomDB.CreateIfNotExist();
      CreditMemoDB.CreateIfNotExist();
      CreditMemoLineItemDB.CreateIfNotExist();
      EmailSetupDB.CreateIfNotExist();
      AppErrorLogDB.CreateIfNotExist();
      // AppVersionDB closes the list. VersionDB is never read here, so its wrapper stays unset
      // unless other code reads that property.
      AppVersionDB.CreateIfNotExist();
      Logger.LogInfo("MainDefinitions", "InitializeMainLibDatabases CreateIfNotExist completed.");
    }

    /// <summary>
    /// Passes a newly constructed default model object to each wrapper's SetNames, pairing every
    /// wrapper with its own model type. For example, TermsDB gets a Term, RouteDB a DeliveryRoute
    /// and SalesCallsDB a CustomerSalesRepRelation. Only the first call does this work: later calls
    /// from any instance log the welcome line and return.
    /// </summary>
    public void InitializeMainLibDefinitions()
    {
      Logger.LogInfo("MainLib", "InitializeMainLibDefinitions Welcome!");
      // The flag is set before the SetNames calls, not after them. If one of those calls throws,
      // the flag is already true, so a later call will not retry the wrappers that were skipped.
      if (!mg_bMainsInitOnlyOnce)
      {
        mg_bMainsInitOnlyOnce = true;
        Logger.LogInfo("MainLib", "InitializeMainLibDefinitions Setting more names.");
      // As in InitializeMainLibDatabases, each property read creates the wrapper if its field is
      // still null. So this method can run before or after that one, and both end up working on
      // the same instances.
      ItemSiteDB.SetNames(new ItemSite());
      AllocationDB.SetNames(new Allocation());
      CustomerPriceListDB.SetNames(new CustomerPriceList());
      ClientDB.SetNames(new Client());
      ReceivePaymentApplyToDB.SetNames(new ReceivePaymentApplyTo());
      ReceivePaymentDB.SetNames(new ReceivePayment());
      PaymentMethodDB.SetNames(new PaymentMethod());
      CustomerDB.SetNames(new Customer());
      TaxCodeDB.SetNames(new TaxCode());
      TermsDB.SetNames(new Term());
      LoaderDriverMapDB.SetNames(new LoaderDriverMap());
      SOPickingStatusDB.SetNames(new SOPickingStatus());
      SOPickingStatusMsgDB.SetNames(new SOPickingStatusMsg());
      SOPickingOrderItemNoteDB.SetNames(new SOPickingOrderItemNote());
      DeliveryOrderDB.SetNames(new DeliveryOrder());
      DeliveryOrderItemDB.SetNames(new DeliveryOrderItem());
      InvoiceItemsDB.SetNames(new InvoiceLineItem());
      InvoicesDB.SetNames(new Invoice());
      DeliveryAcknowledgementDB.SetNames(new DeliveryAcknowledgement());
      DeliveryAcknowledgementLinkDB.SetNames(new DeliveryAcknowledgementLink());
      UnitOfMeasureDB.SetNames(new UnitOfMeasure());
      UnitOfMeasureDefaultUnitDB.SetNames(new UnitOfMeasureDefaultUnit());
      UnitOfMeasureRelatedUnitDB.SetNames(new UnitOfMeasureRelatedUnit());
      PriceLevelPerItemDB.SetNames(new PriceLevelPerItem());
      PriceLevelDB.SetNames(new PriceLevel());
      ItemDB.SetNames(new Item());
      ItemTypeDB.SetNames(new ItemType());
      ProductImageDB.SetNames(new ProductImage());
      RouteDB.SetNames(new DeliveryRoute());
      ClientOptionDB.SetNames(new ClientOption());
      SalesCallPriceListRestrictionDB.SetNames(new SalesCallPriceListRestriction());
      // SalesCallsDB wraps CustomerSalesRepRelation, so the model passed here is that type,
      // matching the property's generic parameter.
      SalesCallsDB.SetNames(new CustomerSalesRepRelation());
      CreditMemoDB.SetNames(new CreditMemo());
      CreditMemoLineItemDB.SetNames(new CreditMemoLineItem());
      SalesOrderDB.SetNames(new SalesOrder());
      SalesOrderItemDB.SetNames(new SalesOrderLineItem());
      ScheduledCallDB.SetNames(new ScheduledCall());
      CustomerShippingMethodRelationDB.SetNames(new CustomerShippingMethodRelation());
      ShipMethodsDB.SetNames(new ShippingMethod());
      SalesRepDB.SetNames(new SalesRep());
      UsersDB.SetNames(new User());
      UserRoleDB.SetNames(new UserRole());
      InventorySiteDB.SetNames(new InventorySite());
      StopDB.SetNames(new Stop());
      ProductCatalogDB.SetNames(new ProductCatalog());
      CatalogDB.SetNames(new Catalog());
      CatalogFieldDB.SetNames(new CatalogField());
      CatalogPriceDB.SetNames(new CatalogPrice());
      CatalogPackageDB.SetNames(new CatalogPackage());
      SalesOrderDocumentDB.SetNames(new SalesOrderDocument());
      MasterCustomDB.SetNames(new MasterCustom());
      MasterGridCustomDB.SetNames(new MasterGridCustom());
      MasterButtonCustomDB.SetNames(new MasterButtonCustom());
      EmailSetupDB.SetNames(new EmailSetup());
      AppErrorLogDB.SetNames(new AppErrorLog());
      PricingModuleDB.SetNames(new PricingModule());
      // AppVersionDB ends this list. VersionDB gets no SetNames call here, the same as in
      // InitializeMainLibDatabases.
      AppVersionDB.SetNames(new AppVersion());
        Logger.LogInfo("MainLib", "InitializeMainLibDefinitions Names Set.");
      }
    }

    /// <summary>
    /// Closes each table wrapper that has already been created. It tests the backing field rather
    /// than the property, because reading the property would construct a new wrapper only to close
    /// it. Wrappers never created are skipped, so calling this before either initialization method
    /// closes nothing. The fields keep their references after Close, so a later read of a property
    /// returns that same object rather than a new one.
    /// </summary>
    public static void CloseMasterDatatablesMain()
    {
      if (itemSiteDBR != null) ItemSiteDB.Close();
      if (allocationDBR != null) AllocationDB.Close();
      if (customerPriceListDBR != null) CustomerPriceListDB.Close();
      if (clientDBR != null) ClientDB.Close();
      if (receivePaymentApplyToDBR != null) ReceivePaymentApplyToDB.Close();
      if (receivePaymentDBR != null) ReceivePaymentDB.Close();
      if (paymentMethodDBR != null) PaymentMethodDB.Close();
      if (customerDBR != null) CustomerDB.Close();
      if (taxCodesDBR != null) TaxCodeDB.Close();
      if (termDBR != null) TermsDB.Close();
      if (deliveryOrderDBR != null) DeliveryOrderDB.Close();
      if (deliveryOrderItemDBR != null) DeliveryOrderItemDB.Close();
      if (invoiceItemsDBR != null) InvoiceItemsDB.Close();
      if (invoicesDBR != null) InvoicesDB.Close();
      if (deliveryAcknowledgementDBR != null) DeliveryAcknowledgementDB.Close();
      if (deliveryAcknowledgementLinkDBR != null) DeliveryAcknowledgementLinkDB.Close();
      if (unitOfMeasureDBR != null) UnitOfMeasureDB.Close();
      if (unitOfMeasureDefaultUnitDBR != null) UnitOfMeasureDefaultUnitDB.Close();
      if (unitOfMeasureRelatedUnitDBR != null) UnitOfMeasureRelatedUnitDB.Close();
      if (priceLevelPerItemDBR != null) PriceLevelPerItemDB.Close();
      if (priceLevelDBR != null) PriceLevelDB.Close();
      if (itemDBR != null) ItemDB.Close();
      if (itemTypeDBR != null) ItemTypeDB.Close();
      if (productImagesDBR != null) ProductImageDB.Close();
      if (deliveryRouteDBR != null) RouteDB.Close();
      if (clientOptionDBR != null) ClientOptionDB.Close();
      if (salesCallPriceListRestrictionDBR != null) SalesCallPriceListRestrictionDB.Close();
      // SalesCallsDB stores its wrapper in customerSalesRepRelationDBR, so that is the field
      // tested here. Each test must name the field its property assigns; otherwise the close is
      // skipped, or the property builds a wrapper just to close it.
      if (customerSalesRepRelationDBR != null) SalesCallsDB.Close();
      if (creditMemoDBR != null) CreditMemoDB.Close();
      if (creditMemoLineItemDBR != null) CreditMemoLineItemDB.Close();
      if (salesOrderDBR != null) SalesOrderDB.Close();
      if (salesOrderItemDBR != null) SalesOrderItemDB.Close();
      if (scheduledCallDBR != null) ScheduledCallDB.Close();
      if (loaderDriverMapDBR != null) LoaderDriverMapDB.Close();
      if (sOPickingStatusDBR != null) SOPickingStatusDB.Close();
      if (sOPickingStatusMsgDBR != null) SOPickingStatusMsgDB.Close();
      if (sOPickingOrderItemNoteDBR != null) SOPickingOrderItemNoteDB.Close();
      if (customerShippingMethodRelationDBR != null) CustomerShippingMethodRelationDB.Close();
      if (salesRepDBR != null) SalesRepDB.Close();
      if (stopDBR != null) StopDB.Close();
      if (productCatalogDBR != null) ProductCatalogDB.Close();
      if (catalogPackageDBR != null) CatalogPackageDB.Close();
      if (catalogFieldDBR != null) CatalogFieldDB.Close();
      if (catalogPriceDBR != null) CatalogPriceDB.Close();
      if (catalogDBR != null) CatalogDB.Close();
      if (salesOrderDocumentDBR != null) SalesOrderDocumentDB.Close();
      if (shipMethodsDBR != null) ShipMethodsDB.Close();
      if (usersDBR != null) UsersDB.Close();
      if (userRoleDBR != null) UserRoleDB.Close();
      if (inventorySiteDBR != null) InventorySiteDB.Close();
      // versionDBR is only set if something has read VersionDB. Neither initialization method here
      // does, so this close runs only after other code has used that table.
      if (versionDBR != null) VersionDB.Close();
      if (masterCustomDBR != null) MasterCustomDB.Close();
      // From here on, Close is called on the field itself instead of through the property. With
      // the null test just before it, both forms reach the same instance, and neither creates one.
      if (masterGridCustomDBR != null) masterGridCustomDBR.Close();
      if (masterButtonCustomDBR != null) masterButtonCustomDBR.Close();
      if (emailSetupDBR != null) emailSetupDBR.Close();
      if (pricingModuleDBR != null) pricingModuleDBR.Close();
      if (appVersionDBR != null) appVersionDBR.Close();
      if (appErrorLogsDBR != null) appErrorLogsDBR.Close();
    }
    #endregion

    #region Private and static

    #region Options and Licenses and Profile Info

    /// <summary>
    /// Guards the body of InitializeMainLibDefinitions. It is public and static, so setting it back
    /// to false makes the next call run every SetNames again, on the wrappers that already exist.
    /// </summary>
    public static bool mg_bMainsInitOnlyOnce = false;
    public static string mg_appDefGUID = "";
    /// <summary>
    /// These are the backing fields for the properties below. Each starts null, and within this
    /// class a field is only assigned by the getter of its property. A null field therefore means
    /// that table's wrapper has not been created yet, and CloseMasterDatatablesMain relies on that.
    /// </summary>
    public static GenericDB<ItemSite> itemSiteDBR = null;
    public static GenericDB<Allocation> allocationDBR = null;
    public static GenericDB<CustomerPriceList> customerPriceListDBR = null;
    public static GenericDB<Client> clientDBR = null;
    public static GenericDB<ReceivePaymentApplyTo> receivePaymentApplyToDBR = null;
    public static GenericDB<ReceivePayment> receivePaymentDBR = null;
    public static GenericDB<PaymentMethod> paymentMethodDBR = null;
    public static GenericDB<Customer> customerDBR = null;

    public static GenericDB<TaxCode> taxCodesDBR = null;
    public static GenericDB<Term> termDBR = null;
    public static GenericDB<LoaderDriverMap> loaderDriverMapDBR = null;
    public static GenericDB<SOPickingStatusMsg> sOPickingStatusMsgDBR = null;
    public static GenericDB<SOPickingStatus> sOPickingStatusDBR = null;
    public static GenericDB<SOPickingOrderItemNote> sOPickingOrderItemNoteDBR = null;
    public static GenericDB<DeliveryAcknowledgement> deliveryAcknowledgementDBR = null;
    public static GenericDB<DeliveryAcknowledgementLink> deliveryAcknowledgementLinkDBR = null;
    public static GenericDB<DeliveryOrder> deliveryOrderDBR = null;
    public static GenericDB<DeliveryOrderItem> deliveryOrderItemDBR = null;
    public static GenericDB<InventorySite> inventoryCodesDBR = null;
    public static GenericDB<InvoiceLineItem> invoiceItemsDBR = null;
    public static GenericDB<Invoice> invoicesDBR = null;
    public static GenericDB<PricingModule> pricingModuleDBR = null;

    // From 9/8/2020 table structure...
    public static GenericDB<UnitOfMeasure> unitOfMeasureDBR = null;
    public static GenericDB<UnitOfMeasureDefaultUnit> unitOfMeasureDefaultUnitDBR = null;
    public static GenericDB<UnitOfMeasureRelatedUnit> unitOfMeasureRelatedUnitDBR = null;
    public static GenericDB<PriceLevelPerItem> priceLevelPerItemDBR = null;
    public static GenericDB<PriceLevel> priceLevelDBR = null;
    public static GenericDB<Item> itemDBR = null;
    public static GenericDB<ItemType> itemTypeDBR = null;
    public static GenericDB<ProductImage> productImagesDBR = null;
    public static GenericDB<DeliveryRoute> deliveryRouteDBR = null;
    public static GenericDB<ClientOption> clientOptionDBR = null;
    /// <summary>
    /// This field and userRoleDBR are typed NonIdDB rather than GenericDB. Code that expects a
    /// GenericDB&lt;T&gt; cannot take either of them, and their properties construct NonIdDB
    /// instances to match.
    /// </summary>
    public static NonIdDB<SalesCallPriceListRestriction> salesCallPriceListRestrictionDBR = null;
    public static GenericDB<CustomerSalesRepRelation> customerSalesRepRelationDBR = null;
    public static GenericDB<SalesOrder> salesOrderDBR = null;
    public static GenericDB<SalesOrderLineItem> salesOrderItemDBR = null;
    public static GenericDB<ScheduledCall> scheduledCallDBR = null;
    public static GenericDB<CustomerShippingMethodRelation> customerShippingMethodRelationDBR = null;
    public static GenericDB<ShippingMethod> shipMethodsDBR = null;
    public static GenericDB<Stop> stopDBR = null;
    public static GenericDB<ProductCatalog> productCatalogDBR = null;
    public static GenericDB<CatalogField> catalogFieldDBR = null;
    public static GenericDB<CatalogPackage> catalogPackageDBR = null;
    public static GenericDB<CatalogPrice> catalogPriceDBR = null;
    public static GenericDB<Catalog> catalogDBR = null;
    public static GenericDB<CreditMemo> creditMemoDBR = null;
    public static GenericDB<CreditMemoLineItem> creditMemoLineItemDBR = null;
    public static GenericDB<SalesOrderDocument> salesOrderDocumentDBR = null;
    public static GenericDB<SalesRep> salesRepDBR = null;
    public static GenericDB<User> usersDBR = null;
    public static NonIdDB<UserRole> userRoleDBR = null;
    public static GenericDB<InventorySite> inventorySiteDBR = null;
    /// <summary>
    /// Writing Models.Version in full keeps the name from resolving to some other Version type in
    /// scope.
    /// </summary>
    public static GenericDB<Models.Version> versionDBR = null;
    public static GenericDB<AppVersion> appVersionDBR = null;
    public static GenericDB<MasterCustom> masterCustomDBR = null;
    public static GenericDB<MasterGridCustom> masterGridCustomDBR = null;
    public static GenericDB<MasterButtonCustom> masterButtonCustomDBR = null;
    public static GenericDB<EmailSetup> emailSetupDBR = null;
    public static GenericDB<AppErrorLog> appErrorLogsDBR = null;

    /// <summary>
    /// The first read finds the field null, constructs the wrapper and stores it. Every later read
    /// returns that same instance until something outside this class reassigns the field.
    /// </summary>
    public static GenericDB<ItemSite> ItemSiteDB
    {
      get
      {
        if (itemSiteDBR == null)
          itemSiteDBR = new GenericDB<ItemSite>();
        return itemSiteDBR;
      }
    }
    /// <summary>
    /// Same lazy pattern. Once AllocationDB has been read, allocationDBR is non-null, and
    /// CloseMasterDatatablesMain will close it.
    /// </summary>
    public static GenericDB<Allocation> AllocationDB
    {
      get
      {
        if (allocationDBR == null)
          allocationDBR = new GenericDB<Allocation>();
        return allocationDBR;
      }
    }
    public static GenericDB<CustomerPriceList> CustomerPriceListDB
    {
      get
      {
        if (customerPriceListDBR == null)
          customerPriceListDBR = new GenericDB<CustomerPriceList>();
        return customerPriceListDBR;
      }
    }

    /// <summary>
    /// ClientDB is a separate table from CustomerDB below, and each has its own field, SetNames
    /// call and close line.
    /// </summary>
    public static GenericDB<Client> ClientDB
    {
      get
      {
        if (clientDBR == null)
          clientDBR = new GenericDB<Client>();
        return clientDBR;
      }
    }
    public static GenericDB<ReceivePaymentApplyTo> ReceivePaymentApplyToDB
    {
      get
      {
        if (receivePaymentApplyToDBR == null)
          receivePaymentApplyToDBR = new GenericDB<ReceivePaymentApplyTo>();
        return receivePaymentApplyToDBR;
      }
    }
    public static GenericDB<ReceivePayment> ReceivePaymentDB
    {
      get
      {
        if (receivePaymentDBR == null)
          receivePaymentDBR = new GenericDB<ReceivePayment>();
        return receivePaymentDBR;
      }
    }
    public static GenericDB<PaymentMethod> PaymentMethodDB
    {
      get
      {
        if (paymentMethodDBR == null)
          paymentMethodDBR = new GenericDB<PaymentMethod>();
        return paymentMethodDBR;
      }
    }
    public static GenericDB<Customer> CustomerDB
    {
      get
      {
        if (customerDBR == null)
          customerDBR = new GenericDB<Customer>();
        return customerDBR;
      }
    }

    /// <summary>
    /// The backing field is taxCodesDBR, in the plural, while the property name is singular.
    /// CloseMasterDatatablesMain tests that field for this table.
    /// </summary>
    public static GenericDB<TaxCode> TaxCodeDB
    {
      get
      {
        if (taxCodesDBR == null)
          taxCodesDBR = new GenericDB<TaxCode>();
        return taxCodesDBR;
      }
    }
    /// <summary>
    /// TermsDB wraps the singular Term model and is backed by termDBR. InitializeMainLibDefinitions
    /// passes a new Term to its SetNames.
    /// </summary>
    public static GenericDB<Term> TermsDB
    {
      get
      {
        if (termDBR == null)
          termDBR = new GenericDB<Term>();
        return termDBR;
      }
    }

    public static GenericDB<LoaderDriverMap> LoaderDriverMapDB
    {
      get
      {
        if (loaderDriverMapDBR == null)
          loaderDriverMapDBR = new GenericDB<LoaderDriverMap>();
        return loaderDriverMapDBR;
      }
    }
    /// <summary>
    /// The message and status wrappers below are separate tables with separate fields. Their fields
    /// are declared message-first, while the create and close lists put the status table first;
    /// order matters only within each method's own list.
    /// </summary>
    public static GenericDB<SOPickingStatusMsg> SOPickingStatusMsgDB
    {
      get
      {
        if (sOPickingStatusMsgDBR == null)
          sOPickingStatusMsgDBR = new GenericDB<SOPickingStatusMsg>();
        return sOPickingStatusMsgDBR;
      }
    }
    public static GenericDB<SOPickingStatus> SOPickingStatusDB
    {
      get
      {
        if (sOPickingStatusDBR == null)
          sOPickingStatusDBR = new GenericDB<SOPickingStatus>();
        return sOPickingStatusDBR;
      }
    }
    public static GenericDB<SOPickingOrderItemNote> SOPickingOrderItemNoteDB
    {
      get
      {
        if (sOPickingOrderItemNoteDBR == null)
          sOPickingOrderItemNoteDBR = new GenericDB<SOPickingOrderItemNote>();
        return sOPickingOrderItemNoteDBR;
      }
    }
    public static GenericDB<DeliveryAcknowledgement> DeliveryAcknowledgementDB
    {
      get
      {
        if (deliveryAcknowledgementDBR == null)
          deliveryAcknowledgementDBR = new GenericDB<DeliveryAcknowledgement>();
        return deliveryAcknowledgementDBR;
      }
    }

    public static GenericDB<DeliveryAcknowledgementLink> DeliveryAcknowledgementLinkDB
    {
      get
      {
        if (deliveryAcknowledgementLinkDBR == null)
          deliveryAcknowledgementLinkDBR = new GenericDB<DeliveryAcknowledgementLink>();
        return deliveryAcknowledgementLinkDBR;
      }
    }
    public static GenericDB<DeliveryOrder> DeliveryOrderDB
    {
      get
      {
        if (deliveryOrderDBR == null)
          deliveryOrderDBR = new GenericDB<DeliveryOrder>();
        return deliveryOrderDBR;
      }
    }
    public static GenericDB<DeliveryOrderItem> DeliveryOrderItemDB
    {
      get
      {
        if (deliveryOrderItemDBR == null)
          deliveryOrderItemDBR = new GenericDB<DeliveryOrderItem>();
        return deliveryOrderItemDBR;
      }
    }
    /// <summary>
    /// InvoiceItemsDB holds InvoiceLineItem records in invoiceItemsDBR. The model name differs from
    /// the property name, and SetNames is given an InvoiceLineItem.
    /// </summary>
    public static GenericDB<InvoiceLineItem> InvoiceItemsDB
    {
      get
      {
        if (invoiceItemsDBR == null)
          invoiceItemsDBR = new GenericDB<InvoiceLineItem>();
        return invoiceItemsDBR;
      }
    }
    public static GenericDB<Invoice> InvoicesDB
    {
      get
      {
        if (invoicesDBR == null)
          invoicesDBR = new GenericDB<Invoice>();
        return invoicesDBR;
      }
    }

    // 9/8/2020
    public static GenericDB<UnitOfMeasure> UnitOfMeasureDB
    {
      get
      {
        if (unitOfMeasureDBR == null)
          unitOfMeasureDBR = new GenericDB<UnitOfMeasure>();
        return unitOfMeasureDBR;
      }
    }
    /// <summary>
    /// The related-unit and default-unit properties appear here in the reverse of their field and
    /// creation order. Nothing depends on the order in which properties are declared.
    /// </summary>
    public static GenericDB<UnitOfMeasureRelatedUnit> UnitOfMeasureRelatedUnitDB
    {
      get
      {
        if (unitOfMeasureRelatedUnitDBR == null)
          unitOfMeasureRelatedUnitDBR = new GenericDB<UnitOfMeasureRelatedUnit>();
        return unitOfMeasureRelatedUnitDBR;
      }
    }
    public static GenericDB<UnitOfMeasureDefaultUnit> UnitOfMeasureDefaultUnitDB
    {
      get
      {
        if (unitOfMeasureDefaultUnitDBR == null)
          unitOfMeasureDefaultUnitDBR = new GenericDB<UnitOfMeasureDefaultUnit>();
        return unitOfMeasureDefaultUnitDBR;
      }
    }
    public static GenericDB<PriceLevelPerItem> PriceLevelPerItemDB
    {
      get
      {
        if (priceLevelPerItemDBR == null)
          priceLevelPerItemDBR = new GenericDB<PriceLevelPerItem>();
        return priceLevelPerItemDBR;
      }
    }
    public static GenericDB<PriceLevel> PriceLevelDB
    {
      get
      {
        if (priceLevelDBR == null)
          priceLevelDBR = new GenericDB<PriceLevel>();
        return priceLevelDBR;
      }
    }
    public static GenericDB<Item> ItemDB
    {
      get
      {
        if (itemDBR == null)
          itemDBR = new GenericDB<Item>();
        return itemDBR;
      }
    }

    public static GenericDB<ItemType> ItemTypeDB
    {
      get
      {
        if (itemTypeDBR == null)
          itemTypeDBR = new GenericDB<ItemType>();
        return itemTypeDBR;
      }
    }

    /// <summary>
    /// Backed by productImagesDBR, a plural field name under a singular property. The close method
    /// tests that exact field.
    /// </summary>
    public static GenericDB<ProductImage> ProductImageDB
    {
      get
      {
        if (productImagesDBR == null)
          productImagesDBR = new GenericDB<ProductImage>();
        return productImagesDBR;
      }
    }

    /// <summary>
    /// RouteDB holds DeliveryRoute records, and its field is deliveryRouteDBR. Searching for the
    /// property name will not turn up the field.
    /// </summary>
    public static GenericDB<DeliveryRoute> RouteDB
    {
      get
      {
        if (deliveryRouteDBR == null)
          deliveryRouteDBR = new GenericDB<DeliveryRoute>();
        return deliveryRouteDBR;
      }
    }
    public static GenericDB<ClientOption> ClientOptionDB
    {
      get
      {
        if (clientOptionDBR == null)
          clientOptionDBR = new GenericDB<ClientOption>();
        return clientOptionDBR;
      }
    }
    /// <summary>
    /// Same lazy pattern, but it builds a NonIdDB. The field and the property have to keep the same
    /// wrapper type, or the assignment will not compile.
    /// </summary>
    public static NonIdDB<SalesCallPriceListRestriction> SalesCallPriceListRestrictionDB
    {
      get
      {
        if (salesCallPriceListRestrictionDBR == null)
          salesCallPriceListRestrictionDBR = new NonIdDB<SalesCallPriceListRestriction>();
        return salesCallPriceListRestrictionDBR;
      }
    }
    /// <summary>
    /// Despite the property name, this wraps CustomerSalesRepRelation and stores it in
    /// customerSalesRepRelationDBR. InitializeMainLibDefinitions passes that model type to
    /// SetNames.
    /// </summary>
    public static GenericDB<CustomerSalesRepRelation> SalesCallsDB
    {
      get
      {
        if (customerSalesRepRelationDBR == null)
          customerSalesRepRelationDBR = new GenericDB<CustomerSalesRepRelation>();
        return customerSalesRepRelationDBR;
      }
    }
    public static GenericDB<CreditMemo> CreditMemoDB
    {
      get
      {
        if (creditMemoDBR == null)
          creditMemoDBR = new GenericDB<CreditMemo>();
        return creditMemoDBR;
      }
    }
    public static GenericDB<CreditMemoLineItem> CreditMemoLineItemDB
    {
      get
      {
        if (creditMemoLineItemDBR == null)
          creditMemoLineItemDBR = new GenericDB<CreditMemoLineItem>();
        return creditMemoLineItemDBR;
      }
    }
    /// <summary>
    /// SalesOrderDB and SalesOrderItemDB are separate wrappers. The item table uses the
    /// SalesOrderLineItem model and the salesOrderItemDBR field.
    /// </summary>
    public static GenericDB<SalesOrder> SalesOrderDB
    {
      get
      {
        if (salesOrderDBR == null)
          salesOrderDBR = new GenericDB<SalesOrder>();
        return salesOrderDBR;
      }
    }
    public static GenericDB<SalesOrderLineItem> SalesOrderItemDB
    {
      get
      {
        if (salesOrderItemDBR == null)
          salesOrderItemDBR = new GenericDB<SalesOrderLineItem>();
        return salesOrderItemDBR;
      }
    }
    public static GenericDB<ScheduledCall> ScheduledCallDB
    {
      get
      {
        if (scheduledCallDBR == null)
          scheduledCallDBR = new GenericDB<ScheduledCall>();
        return scheduledCallDBR;
      }
    }
    public static GenericDB<CustomerShippingMethodRelation> CustomerShippingMethodRelationDB
    {
      get
      {
        if (customerShippingMethodRelationDBR == null)
          customerShippingMethodRelationDBR = new GenericDB<CustomerShippingMethodRelation>();
        return customerShippingMethodRelationDBR;
      }
    }
    public static GenericDB<ShippingMethod> ShipMethodsDB
    {
      get
      {
        if (shipMethodsDBR == null)
          shipMethodsDBR = new GenericDB<ShippingMethod>();
        return shipMethodsDBR;
      }
    }
    public static GenericDB<Stop> StopDB
    {
      get
      {
        if (stopDBR == null)
          stopDBR = new GenericDB<Stop>();
        return stopDBR;
      }
    }
    public static GenericDB<ProductCatalog> ProductCatalogDB
    {
      get
      {
        if (productCatalogDBR == null)
          productCatalogDBR = new GenericDB<ProductCatalog>();
        return productCatalogDBR;
      }
    }
    public static GenericDB<CatalogField> CatalogFieldDB
    {
      get
      {
        if (catalogFieldDBR == null)
          catalogFieldDBR = new GenericDB<CatalogField>();
        return catalogFieldDBR;
      }
    }
    public static GenericDB<CatalogPackage> CatalogPackageDB
    {
      get
      {
        if (catalogPackageDBR == null)
          catalogPackageDBR = new GenericDB<CatalogPackage>();
        return catalogPackageDBR;
      }
    }
    public static GenericDB<CatalogPrice> CatalogPriceDB
    {
      get
      {
        if (catalogPriceDBR == null)
          catalogPriceDBR = new GenericDB<CatalogPrice>();
        return catalogPriceDBR;
      }
    }
    public static GenericDB<Catalog> CatalogDB
    {
      get
      {
        if (catalogDBR == null)
          catalogDBR = new GenericDB<Catalog>();
        return catalogDBR;
      }
    }
    /// <summary>
    /// Same lazy pattern. Its field, pricingModuleDBR, is declared in the first group of fields
    /// rather than beside the catalog fields it follows here.
    /// </summary>
    public static GenericDB<PricingModule> PricingModuleDB
    {
      get
      {
        if (pricingModuleDBR == null)
          pricingModuleDBR = new GenericDB<PricingModule>();
        return pricingModuleDBR;
      }
    }
    public static GenericDB<SalesOrderDocument> SalesOrderDocumentDB
    {
      get
      {
        if (salesOrderDocumentDBR == null)
          salesOrderDocumentDBR = new GenericDB<SalesOrderDocument>();
        return salesOrderDocumentDBR;
      }
    }

    public static GenericDB<MasterCustom> MasterCustomDB
    {
      get
      {
        if (masterCustomDBR == null)
          masterCustomDBR = new GenericDB<MasterCustom>();
        return masterCustomDBR;
      }
    }
    /// <summary>
    /// Both initialization methods read this property. After either one runs, masterGridCustomDBR
    /// is set, and CloseMasterDatatablesMain calls Close on it directly.
    /// </summary>
    public static GenericDB<MasterGridCustom> MasterGridCustomDB
    {
      get
      {
        if (masterGridCustomDBR == null)
          masterGridCustomDBR = new GenericDB<MasterGridCustom>();
        return masterGridCustomDBR;
      }
    }
    public static GenericDB<MasterButtonCustom> MasterButtonCustomDB
    {
      get
      {
        if (masterButtonCustomDBR == null)
          masterButtonCustomDBR = new GenericDB<MasterButtonCustom>();
        return masterButtonCustomDBR;
      }
    }
    public static GenericDB<EmailSetup> EmailSetupDB
    {
      get
      {
        if (emailSetupDBR == null)
          emailSetupDBR = new GenericDB<EmailSetup>();
        return emailSetupDBR;
      }
    }
    /// <summary>
    /// Backed by appErrorLogsDBR, whose name is plural while the property's is singular. The close
    /// method calls Close on that field directly.
    /// </summary>
    public static GenericDB<AppErrorLog> AppErrorLogDB
    {
      get
      {
        if (appErrorLogsDBR == null)
          appErrorLogsDBR = new GenericDB<AppErrorLog>();
        return appErrorLogsDBR;
      }
    }
    public static GenericDB<AppVersion> AppVersionDB
    {
      get
      {
        if (appVersionDBR == null)
          appVersionDBR = new GenericDB<AppVersion>();
        return appVersionDBR;
      }
    }
    /// <summary>
    /// SalesRepDB is created and named by both initialization methods, so salesRepDBR is set once
    /// either of them has run.
    /// </summary>
    public static GenericDB<SalesRep> SalesRepDB
    {
      get
      {
        if (salesRepDBR == null)
          salesRepDBR = new GenericDB<SalesRep>();
        return salesRepDBR;
      }
    }
    /// <summary>
    /// Builds a NonIdDB, the second wrapper of that type here, alongside
    /// SalesCallPriceListRestrictionDB. Both initialization methods reach it through this property.
    /// </summary>
    public static NonIdDB<UserRole> UserRoleDB
    {
      get
      {
        if (userRoleDBR == null)
          userRoleDBR = new NonIdDB<UserRole>();
        return userRoleDBR;
      }
    }
    /// <summary>
    /// UsersDB wraps the User model in usersDBR. It is listed before UserRoleDB in both
    /// initialization methods and in the close method.
    /// </summary>
    public static GenericDB<User> UsersDB
    {
      get
      {
        if (usersDBR == null)
          usersDBR = new GenericDB<User>();
        return usersDBR;
      }
    }

    /// <summary>
    /// InventorySiteDB is backed by inventorySiteDBR, and that is the field
    /// CloseMasterDatatablesMain tests for this table.
    /// </summary>
    public static GenericDB<InventorySite> InventorySiteDB
    {
      get
      {
        if (inventorySiteDBR == null)
          inventorySiteDBR = new GenericDB<InventorySite>();
        return inventorySiteDBR;
      }
    }

    /// <summary>
    /// Neither initialization method reads this property, so its wrapper exists only if other code
    /// reads VersionDB. In that case CloseMasterDatatablesMain closes it through the property once
    /// versionDBR is set.
    /// </summary>
    public static GenericDB<Models.Version> VersionDB
    {
      get
      {
        if (versionDBR == null)
          versionDBR = new GenericDB<Models.Version>();
        return versionDBR;
      }
    }
    #endregion


    #endregion
  }
}
