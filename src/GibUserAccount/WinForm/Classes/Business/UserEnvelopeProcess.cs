/*
 * Builds the outgoing documents that open or close user accounts. CreateUserEnvelopeXml wraps a
 * one-element package, typed PROCESSUSERACCOUNT or CANCELUSERACCOUNT, in a Standard Business
 * Document header and returns it as an XmlDocument. CreateProcessUserXml and CreateCancelUserXml
 * build the account payload objects. Both payload builders have the same shape: an application
 * area whose sender ID comes from app settings, an empty ds:Signature placeholder, and a data area
 * whose UserAccount array is filled from the DTO. SetEarchiveUser supplies the role-less entry
 * used for three option codes, and no state lives between calls apart from the app settings read
 * each time.
 */
using Envelopes.Packages;
using Envelopes.StandartBusinessDocumentHeader;
using GibService.Business.Classes.UblTypes.UserAccount;
using GibUserAccount.WinForm.Classes.Constants;
using GibUserAccount.WinForm.Classes.Dtos;
using GibUserAccount.WinForm.Tools;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using Envelopes;
namespace GibUserAccount.WinForm.Classes.Business
{
    /// <summary>
    /// Stateless helpers; each call builds new objects only from its DTO argument, fixed literals
    /// and the VknTckn and Unvan app settings.
    /// </summary>
    public static class UserEnvelopeProcess
    {
        /// <summary>
        /// Kullanıcı işlem zarfı oluştur
        /// </summary>
        /// <param name="createXmlEnvelopeDto">Zarf bilgileri; IsAcma bilgisine göre açma ya da kapatma paketi oluşturulur.</param>
        /// <returns></returns>
        public static XmlDocument CreateUserEnvelopeXml(CreateXmlEnvelopeDto createXmlEnvelopeDto)
        {
            //package nesnesinde element tipi olarak gönderilen paket tipi seçilir
            Package package = new Package()
            {
                Elements = new[]
                {
                    new PackageElements()
                    {
                        //IsAcma bilgisine göre açma ya da kapatma paket tipi seçiliyor.
                        ElementType =
                            createXmlEnvelopeDto.IsAcma
                                ? "PROCESSUSERACCOUNT"
                                : "CANCELUSERACCOUNT",
                        ElementCount = 1,
                        ElementList = new PackageElementsElementList()
                        {
                            //bosluk yaratmaması için
                            Any = new XmlElement[] { },
                        },
                    },
                },
            };
            //Burda Standart Business Document Headera tanımlanıyor.
            StandardBusinessDocument doc = new StandardBusinessDocument()
            {
                StandardBusinessDocumentHeader = new StandardBusinessDocumentHeader()
                {
                    HeaderVersion = "1.0",
                    Sender = new[]
                    {
                         new Partner()
                         {
                             // The DTO's PartyIdentiferValue becomes the sender identifier,
                             // separate from the VKN_TCKN contact below, which comes from
                             // configuration instead of the DTO.
                             Identifier = new PartnerIdentification()
                             {
                                Value = createXmlEnvelopeDto.PartyIdentiferValue,
                             },
                             ContactInformation = new []
                             {
                                 new ContactInformation( )
                                 {

                                     // The sender's VKN_TCKN and UNVAN contacts are read from the
                                     // VknTckn and Unvan app settings on every call. The two
                                     // payload builders read the same VknTckn key for LogicalID,
                                     // so renaming that key means changing all three methods.
                                     Contact = ConfigurationManager.AppSettings["VknTckn"],
                                     ContactTypeIdentifier = "VKN_TCKN",
                                 },
                                 new ContactInformation()
                                 {

                                     Contact = ConfigurationManager.AppSettings["Unvan"],
                                     ContactTypeIdentifier = "UNVAN",
                                 }
                             }
                         },
                    },
                    Receiver = new[]
                    {
                         new Partner()
                         {
                             // The receiver is fixed: the GIB identifier plus constant title and
                             // VKN_TCKN contacts. Nothing from the DTO reaches this partner.
                             Identifier = new PartnerIdentification()
                             {
                                Value = "GIB",
                             },
                             ContactInformation = new []
                             {
                                 new ContactInformation( )
                                 {

                                     // The title contact comes before the VKN_TCKN contact here,
                                     // the reverse of the sender's order above.
                                     Contact = "Gelir İdaresi Başkanlığı",
                                     ContactTypeIdentifier = "UNVAN",
                                 },
                                  new ContactInformation()
                                 {

                                     Contact = "3900383669",
                                     ContactTypeIdentifier = "VKN_TCKN",
                                 }
                             }
                         },
                    },
                    DocumentIdentification = new DocumentIdentification()
                    {
                        //Burada kullanıcı envelopesının uuid bilgisi doldurulmalı
                        InstanceIdentifier = createXmlEnvelopeDto.EnvelopeId,
                        Type = "USERENVELOPE",
                        Standard = "",
                        TypeVersion = "1.2",
                        CreationDateAndTime = DateTime.Now,
                    }
                },
                Any = XmlTool.DataToXmlElementConvert<Package>(package),

            };

            // The header is serialized to a string and loaded back into an XmlDocument. This drops
            // the declaration node, and callers receive a DOM rather than text.
            var doc2 = new XmlDocument();
            // PreserveWhitespace has to be set before InnerXml is assigned. With it set,
            // whitespace in the serialized string is kept as nodes during the load instead of
            // being discarded.
            doc2.PreserveWhitespace = true;
            doc2.InnerXml = XmlTool.XmlSerialize<StandardBusinessDocument>(doc);
            // Only the document's top-level nodes are visited. The declaration that serialization
            // writes at the start is removed, so the returned document begins directly with its
            // root element.
            foreach (XmlNode node in doc2)
            {
                if (node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    doc2.RemoveChild(node);
                }
            }
            // The package inside the header still has an empty element list. This method does not
            // insert the account document built by CreateProcessUserXml or CreateCancelUserXml.
            return doc2;
        }
        //XML dolduruluyor.
        public static ProcessUserAccountType CreateProcessUserXml(UserAccountDto userAccountDto)
        {
            //Digital Signature Tipinden bir soru bildirmek yerine aşağıdaki çözümle daha fonksiyonel ve hızlı bir çözüm buldum.
            #region İmza Hack

            var emptySignature = new XmlDocument().CreateElement("ds", "Signature",
                                        "http://www.w3.org/2000/09/xmldsig#");

            #endregion

            // Signature gets a bare ds:Signature element in the XML-DSig namespace with no
            // content, created from a throwaway XmlDocument, so no typed signature object is
            // needed. CreationDateTime uses the sortable "s" format of local time, shaped like
            // yyyy-MM-ddTHH:mm:ss with no offset. Receiver holds a single empty ReceiverType.
            // UserAccount starts as an empty array and is replaced at the end of the method.
            var xml = new ProcessUserAccountType
            {
                releaseID = "releaseID0",

                ApplicationArea = new ApplicationAreaType
                {
                    Sender = new SenderType
                    {
                        //Bu bilgiler ConfigurationManager ile app.config'den alınan uygulamanın sender bilgileri oluyor.
                        LogicalID = new IdentifierType1
                        {
                            Value = ConfigurationManager.AppSettings["VknTckn"],
                        },

                    },
                    Receiver = new ReceiverType[]
                    {
                        new ReceiverType {

                        }
                    },
                    CreationDateTime = DateTime.Now.ToString("s"),
                    Signature = new SignatureType
                    {
                        Any = emptySignature,
                    },
                },
                DataArea = new ProcessUserAccountDataAreaType()
                {
                    Process = new ProcessType(),
                    UserAccount = new UserAccountType[0],
                },
            };

            // Collects zero, one or two account entries, depending on the option code and the two
            // label fields.
            List<UserAccountType> users = new List<UserAccountType>();

            //userAccounttypelar oluşturuluyor 
            if (userAccountDto.UserOptionCode == UserOptionCodeConstant.EArsiv.UserOptionCode || userAccountDto.UserOptionCode == UserOptionCodeConstant.EMM.UserOptionCode || userAccountDto.UserOptionCode == UserOptionCodeConstant.ESMM.UserOptionCode)
            {
                // For the e-archive, EMM and ESMM option codes, one role-less entry is added and
                // the GondericiBirim branch is skipped even when a sender unit is filled. The
                // PostaKutusu check below still runs, so such a DTO with a mailbox label yields
                // two entries.
                users.Add(SetEarchiveUser(userAccountDto));
            }
            //Eğer ilgili bilgiler boş değilse içindeki değerleri dolduruyor.
            else if (!string.IsNullOrEmpty(userAccountDto.GondericiBirim))
            {
                // Sender-unit entry. The name fields depend on the length of VknTckn. A
                // 10-character value fills FormattedName from Unvan, but GivenName and FamilyName
                // still get a one-element array whose element is null. An 11-character value fills
                // Ad and Soyad and leaves FormattedName null. Any other length sets none of the
                // three names. A null VknTckn throws NullReferenceException at the first Length
                // read.
                var userAccount = new UserAccountType
                {
                    UserID = new IdentifierType2()
                    {
                        Value = userAccountDto.VknTckn,
                    },
                    PersonName = new PersonNameType()
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType()
                        {
                            Value = userAccountDto.Unvan
                        },
                        GivenName = new NameType1[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new NameType1()
                            {
                                Value = userAccountDto.Ad
                            }
                        },
                        FamilyName = new FamilyNameType[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType()
                            {
                                Value = userAccountDto.Soyad
                            }
                        },
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new CodeType1[]
                        {
                            new CodeType1(){Value = userAccountDto.UserOptionCode},
                        }
                    },
                    UserRole = new UserRoleType[]
                    {
                        new UserRoleType
                        {
                            // The GB role pairs with the GondericiBirim label placed in
                            // AuthorizedWorkScope below.
                            RoleCode = "GB",
                            RoleName = new TextType1
                            {
                                Value = "Gönderici Birim"
                            },
                        },
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            // The DTO's sender-unit label becomes the work scope code; the scope
                            // name is a fixed caption.
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.GondericiBirim,
                            },
                            WorkScopeName = "Gönderici Birim Etiketi"
                        }
                    }

                };

                // This entry is added before any PK entry, so a DTO with both labels yields the
                // order GB, then PK.
                users.Add(userAccount);
            }

            // This check is independent of the branches above: any non-empty PostaKutusu adds a
            // mailbox entry. Example: with an option code outside the three e-archive codes,
            // GondericiBirim set and PostaKutusu set, the result is two entries. With both labels
            // empty, the result is an empty UserAccount array.
            if (!string.IsNullOrEmpty(userAccountDto.PostaKutusu))
            {
                // Built the same way as the GB entry, with the same VknTckn length rules for
                // names. Only the role and the work scope differ.
                var userAccount = new UserAccountType
                {
                    UserID = new IdentifierType2()
                    {
                        Value = userAccountDto.VknTckn,
                    },
                    PersonName = new PersonNameType()
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType()
                        {
                            Value = userAccountDto.Unvan
                        },
                        GivenName = new NameType1[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new NameType1()
                            {
                                Value = userAccountDto.Ad
                            }
                        },
                        FamilyName = new FamilyNameType[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType()
                            {
                                Value = userAccountDto.Soyad
                            }
                        },
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new CodeType1[]
                        {
                            new CodeType1(){Value = userAccountDto.UserOptionCode},
                        }
                    },
                    UserRole = new UserRoleType[]
                    {
                        new UserRoleType
                        {
                            // The PK role pairs with the PostaKutusu label placed in the work
                            // scope below.
                            RoleCode = "PK",
                            RoleName = new TextType1
                            {
                                Value = "Posta Kutusu"
                            },
                        },
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            // The mailbox label from the DTO becomes the work scope code.
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.PostaKutusu,
                            },
                            WorkScopeName = "Posta Kutusu Birimi Etiketi"
                        }
                    }

                };

                users.Add(userAccount);
            }

            // ToArray copies the collected entries into a new array that replaces the placeholder
            // empty array.
            xml.DataArea.UserAccount = users.ToArray();
            return xml;
        }

        /// <summary>
        /// This mirrors CreateProcessUserXml, except it uses the Cancel verb.
        /// </summary>
        public static CancelUserAccountType CreateCancelUserXml(UserAccountDto userAccountDto)
        {
            //Digital Signature Tipinden bir soru bildirmek yerine aşağıdaki çözümle daha fonksiyonel ve hızlı bir çözüm buldum.
            #region İmza Hack

            var emptySignature = new XmlDocument().CreateElement("ds", "Signature",
                                        "http://www.w3.org/2000/09/xmldsig#");

            #endregion

            // Everything here matches CreateProcessUserXml's object except the root type and the
            // data area verb, which carries an empty CancelType. Sender, receiver, timestamp
            // format and the empty signature are set identically.
            var xml = new CancelUserAccountType
            {
                releaseID = "releaseID0",

                ApplicationArea = new ApplicationAreaType
                {
                    Sender = new SenderType
                    {
                        //Bu bilgiler ConfigurationManager ile app.config'den alınan uygulamanın sender bilgileri oluyor.
                        LogicalID = new IdentifierType1
                        {
                            Value = ConfigurationManager.AppSettings["VknTckn"],
                        },

                    },
                    Receiver = new ReceiverType[]
                    {
                        new ReceiverType {

                        }
                    },
                    CreationDateTime = DateTime.Now.ToString("s"),
                    Signature = new SignatureType
                    {
                        Any = emptySignature,
                    },
                },
                DataArea = new CancelUserAccountDataAreaType()
                {
                    Cancel = new CancelType(),
                    UserAccount = new UserAccountType[0],
                },
            };

            // The account selection below repeats CreateProcessUserXml's rules line for line. Any
            // change to roles, labels or name rules must be made in both methods, or open and
            // close requests will describe different accounts.
            List<UserAccountType> users = new List<UserAccountType>();
            //userAccounttypelar oluşturuluyor 
            if (userAccountDto.UserOptionCode == UserOptionCodeConstant.EArsiv.UserOptionCode || userAccountDto.UserOptionCode == UserOptionCodeConstant.EMM.UserOptionCode || userAccountDto.UserOptionCode == UserOptionCodeConstant.ESMM.UserOptionCode)
            {
                // E-archive, EMM and ESMM codes get the role-less entry and skip the sender-unit
                // branch, as in the process builder.
                users.Add(SetEarchiveUser(userAccountDto));
            }
            //Eğer ilgili bilgiler boş değilse içindeki değerleri dolduruyor.
            else if (!string.IsNullOrEmpty(userAccountDto.GondericiBirim))
            {
                // Sender-unit entry. It uses the same length rules: 10 characters fill
                // FormattedName, 11 fill the given and family names, and a null VknTckn throws.
                var userAccount = new UserAccountType
                {
                    UserID = new IdentifierType2()
                    {
                        Value = userAccountDto.VknTckn,
                    },
                    PersonName = new PersonNameType()
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType()
                        {
                            Value = userAccountDto.Unvan
                        },
                        GivenName = new NameType1[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new NameType1()
                            {
                                Value = userAccountDto.Ad
                            }
                        },
                        FamilyName = new FamilyNameType[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType()
                            {
                                Value = userAccountDto.Soyad
                            }
                        },
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new CodeType1[]
                        {
                            new CodeType1(){Value = userAccountDto.UserOptionCode},
                        }
                    },
                    UserRole = new UserRoleType[]
                    {
                        new UserRoleType
                        {
                            // The GB role goes with the sender-unit label in the work scope below.
                            RoleCode = "GB",
                            RoleName = new TextType1
                            {
                                Value = "Gönderici Birim"
                            },
                        },
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            // The sender-unit label from the DTO is the code being cancelled for
                            // this role.
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.GondericiBirim,
                            },
                            WorkScopeName = "Gönderici Birim Etiketi"
                        }
                    }

                };

                // Placed before any PK entry, so the order matches the process request.
                users.Add(userAccount);
            }

            // Runs regardless of the option-code branch, so an e-archive code with a mailbox label
            // also yields two entries here.
            if (!string.IsNullOrEmpty(userAccountDto.PostaKutusu))
            {
                // Mailbox entry, identical in structure to the GB entry apart from the role and
                // work scope.
                var userAccount = new UserAccountType
                {
                    UserID = new IdentifierType2()
                    {
                        Value = userAccountDto.VknTckn,
                    },
                    PersonName = new PersonNameType()
                    {
                        FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType()
                        {
                            Value = userAccountDto.Unvan
                        },
                        GivenName = new NameType1[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new NameType1()
                            {
                                Value = userAccountDto.Ad
                            }
                        },
                        FamilyName = new FamilyNameType[]
                        {
                            userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType()
                            {
                                Value = userAccountDto.Soyad
                            }
                        },
                    },
                    AccountConfiguration = new AccountConfigurationType
                    {
                        UserOptionCode = new CodeType1[]
                        {
                            new CodeType1(){Value = userAccountDto.UserOptionCode},
                        }
                    },
                    UserRole = new UserRoleType[]
                    {
                        new UserRoleType
                        {
                            // The PK role pairs with the PostaKutusu label below.
                            RoleCode = "PK",
                            RoleName = new TextType1
                            {
                                Value = "Posta Kutusu"
                            },
                        },
                    },
                    AuthorizedWorkScope = new WorkScopeType[]
                    {
                        new WorkScopeType
                        {
                            // The mailbox label from the DTO becomes the work scope code.
                            WorkScopeCode = new CodeType1
                            {
                                Value = userAccountDto.PostaKutusu,
                            },
                            WorkScopeName = "Posta Kutusu Birimi Etiketi"
                        }
                    }

                };

                users.Add(userAccount);
            }

            // Empty array when no branch added an entry, for example a non-e-archive code with
            // both labels empty.
            xml.DataArea.UserAccount = users.ToArray();
            return xml;
        }

        /// <summary>
        /// earchivde kullanıcı tipi eklenirken gönderici birim ve posta kutusu rolleri olmadan kullanıcı oluşturuluyor.
        /// </summary>
        /// <param name="userAccountDto"></param>
        /// <returns></returns>
        private static UserAccountType SetEarchiveUser(UserAccountDto userAccountDto)
        {

            // Same identity and option-code fields as the other entries, but with no UserRole or
            // AuthorizedWorkScope. With an 11-character VknTckn, FormattedName is null. With a
            // 10-character one, the given and family name arrays each hold one null element.
            return new UserAccountType
            {
                UserID = new IdentifierType2()
                {
                    Value = userAccountDto.VknTckn,
                },
                PersonName = new PersonNameType()
                {
                    FormattedName = userAccountDto.VknTckn.Length != 10 ? null : new FormattedNameType()
                    {
                        Value = userAccountDto.Unvan
                    },
                    GivenName = new NameType1[]
                    {
                            userAccountDto.VknTckn.Length != 11 ? null : new NameType1()
                            {
                                Value = userAccountDto.Ad
                            }
                    },
                    FamilyName = new FamilyNameType[]
                    {
                            userAccountDto.VknTckn.Length != 11 ? null : new FamilyNameType()
                            {
                                Value = userAccountDto.Soyad
                            }
                    },
                },
                AccountConfiguration = new AccountConfigurationType
                {
                    UserOptionCode = new CodeType1[]
                    {
                            new CodeType1(){Value = userAccountDto.UserOptionCode},
                    }
                }
            };
        }

    }
}
