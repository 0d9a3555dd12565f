<?xml version="1.0" encoding="UTF-8"?>
<!--
	Wizualizacja faktury FA(3) (http://crd.gov.pl/wzor/2025/06/25/13775/) w HTML.
	Czyta opcje wizualizacji (talberix:VisualisationOptions) i dane KSeF (talberix:KSeF), które
	XmlVisualisation dołącza na końcu elementu głównego.
	Wynik trafia do XDocument: jeden element html, bez tekstu poza nim i bez pustych elementów,
	których HTML nie zamyka (div, span, a).
-->
<xsl:stylesheet version="1.0"
	xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
	xmlns:tns="http://crd.gov.pl/wzor/2025/06/25/13775/"
	xmlns:talberix="https://talberix.net/ksef"
	exclude-result-prefixes="tns talberix">

	<xsl:output method="html" encoding="UTF-8" indent="yes"/>
	<xsl:decimal-format name="pl" decimal-separator="." grouping-separator=" "/>

	<xsl:variable name="opcje" select="/tns:Faktura/talberix:VisualisationOptions"/>
	<xsl:variable name="ksef" select="/tns:Faktura/talberix:KSeF"/>
	<xsl:variable name="waluta" select="/tns:Faktura/tns:Fa/tns:KodWaluty"/>
	<xsl:variable name="akcent">
		<xsl:choose>
			<xsl:when test="$opcje/talberix:AccentsColor"><xsl:value-of select="$opcje/talberix:AccentsColor"/></xsl:when>
			<xsl:otherwise>#330000</xsl:otherwise>
		</xsl:choose>
	</xsl:variable>
	<xsl:variable name="akcentPol">
		<xsl:choose>
			<xsl:when test="$opcje/talberix:AccentsColorHalf"><xsl:value-of select="$opcje/talberix:AccentsColorHalf"/></xsl:when>
			<xsl:otherwise>rgba(51,0,0,0.5)</xsl:otherwise>
		</xsl:choose>
	</xsl:variable>

	<xsl:template match="/tns:Faktura">
		<xsl:variable name="fa" select="tns:Fa"/>
		<html>
			<head>
				<xsl:if test="$opcje/talberix:BaseHref">
					<base href="{$opcje/talberix:BaseHref}"/>
				</xsl:if>
				<meta charset="utf-8"/>
				<title>e-FAKTURA KSeF <xsl:value-of select="$fa/tns:P_2"/></title>
				<style type="text/css">
	body { font-family: Arial, sans-serif; font-size: 11pt; color: #000; margin: 0; padding: 1px 5%; }
	h1, h2, h3, .accent { color: <xsl:value-of select="$akcent"/>; }
	h1 { font-size: 1.9em; margin: 10px 0 5px 0; }
	h2 { font-size: 1.15rem; margin: 1.2em 0 0.4em 0; padding-bottom: 2px; border-bottom: 1px solid <xsl:value-of select="$akcentPol"/>; }
	h3 { font-size: 0.9rem; margin: 0.6em 0 0.2em 0; }
	table { width: 100%; border-collapse: collapse; font-size: inherit; }
	td { vertical-align: top; }
	table.bordered th, table.bordered td { border: 1px solid #BBB; padding: 3px 5px; font-size: 0.85rem; }
	table.bordered th { background: #F5F0F0; font-weight: 600; }
	.lewa { text-align: left; }
	.srodek { text-align: center; }
	.prawa { text-align: right; }
	.header-info { display: block; overflow: auto; padding-bottom: 10px; border-bottom: 2px solid <xsl:value-of select="$akcent"/>; }
	.data-line { padding-bottom: 2px; }
	.data-header { font-weight: 600; }
	.ksef-no { font-size: 0.9em; }
	.korekta-bylo, .korekta-bylo h3 { color: <xsl:value-of select="$akcentPol"/>; }
	.payment-summary { text-align: right; font-size: 15px; color: <xsl:value-of select="$akcent"/>; }
	img.logo { max-width: 200px; max-height: 100px; }
	.qr-code-section { overflow: auto; }
	.qr-code-wrapper { float: right; width: 250px; text-align: center; font-size: 0.7rem; margin-left: 10px; }
	.qr-code { width: 250px; }
	.print-footer { clear: both; font-size: 0.7rem; padding-top: 30px; }
	@media print { body { padding: 0; } .qr-code-wrapper, .qr-code { width: 150px; } }
				</style>
				<xsl:if test="$opcje/talberix:CSS">
					<style type="text/css"><xsl:value-of select="$opcje/talberix:CSS"/></style>
				</xsl:if>
			</head>
			<body>
				<div class="faktura">
					<header class="header-info">
						<xsl:call-template name="logo"/>
						<h1><xsl:apply-templates select="$fa/tns:RodzajFaktury" mode="nazwa"/></h1>
						<xsl:apply-templates select="$fa/tns:P_2" mode="pole"/>
						<xsl:apply-templates select="$fa/tns:RodzajFaktury" mode="pole"/>
						<xsl:if test="$ksef/talberix:KSeFReferenceNumber != ''">
							<div class="data-line ksef-no accent"><span class="data-header">Numer KSeF: </span><span class="data-value"><xsl:value-of select="$ksef/talberix:KSeFReferenceNumber"/></span></div>
						</xsl:if>
					</header>

					<h2>Szczegóły</h2>
					<xsl:apply-templates select="$fa/tns:P_1 | $fa/tns:P_1M | $fa/tns:P_6 | $fa/tns:OkresFa" mode="pole"/>
					<xsl:apply-templates select="$fa/tns:KodWaluty" mode="pole"/>
					<xsl:apply-templates select="$ksef/talberix:KSeFAquisitionDate | $ksef/talberix:Offline" mode="pole"/>

					<table class="podmioty">
						<tr>
							<td style="width:50%">
								<h2>Sprzedawca</h2>
								<xsl:for-each select="tns:Podmiot1"><xsl:call-template name="podmiot"/></xsl:for-each>
							</td>
							<td style="width:50%">
								<h2>Nabywca</h2>
								<xsl:for-each select="tns:Podmiot2"><xsl:call-template name="podmiot"/></xsl:for-each>
							</td>
						</tr>
					</table>
					<xsl:for-each select="tns:Podmiot3">
						<h2>Podmiot trzeci<xsl:if test="count(../tns:Podmiot3) &gt; 1"> (<xsl:value-of select="position()"/>)</xsl:if></h2>
						<xsl:call-template name="podmiot"/>
					</xsl:for-each>

					<xsl:if test="$fa/tns:FaWiersz[not(tns:StanPrzed = '1')]">
						<h2>Pozycje<xsl:if test="$fa/tns:FaWiersz[tns:StanPrzed = '1']"> po korekcie</xsl:if></h2>
						<xsl:call-template name="wiersze">
							<xsl:with-param name="wiersze" select="$fa/tns:FaWiersz[not(tns:StanPrzed = '1')]"/>
						</xsl:call-template>
					</xsl:if>
					<xsl:if test="$fa/tns:FaWiersz[tns:StanPrzed = '1']">
						<div class="korekta-bylo">
							<h3>Pozycje przed korektą</h3>
							<xsl:call-template name="wiersze">
								<xsl:with-param name="wiersze" select="$fa/tns:FaWiersz[tns:StanPrzed = '1']"/>
							</xsl:call-template>
						</div>
					</xsl:if>

					<xsl:call-template name="podsumowanie-vat">
						<xsl:with-param name="fa" select="$fa"/>
					</xsl:call-template>
					<xsl:if test="$fa/tns:P_15">
						<div class="data-line payment-summary"><span class="data-header">Kwota należności ogółem: </span><span class="data-value"><xsl:apply-templates select="$fa/tns:P_15" mode="kwota"/><xsl:text> </xsl:text><xsl:value-of select="$waluta"/></span></div>
					</xsl:if>

					<xsl:apply-templates select="$fa/tns:Adnotacje"/>
					<xsl:apply-templates select="$fa/tns:Platnosc"/>

					<xsl:if test="$fa/tns:DodatkowyOpis">
						<h2>Dodatkowe informacje</h2>
						<table class="bordered">
							<tr><xsl:if test="$fa/tns:DodatkowyOpis/tns:NrWiersza"><th>Nr wiersza</th></xsl:if><th>Rodzaj informacji</th><th>Treść informacji</th></tr>
							<xsl:for-each select="$fa/tns:DodatkowyOpis">
								<tr><xsl:if test="../tns:DodatkowyOpis/tns:NrWiersza"><td class="srodek"><xsl:value-of select="tns:NrWiersza"/></td></xsl:if><td class="lewa"><xsl:value-of select="tns:Klucz"/></td><td class="lewa"><xsl:value-of select="tns:Wartosc"/></td></tr>
							</xsl:for-each>
						</table>
					</xsl:if>

					<xsl:if test="$fa/tns:DaneFaKorygowanej | $fa/tns:PrzyczynaKorekty | $fa/tns:TypKorekty">
						<h2>Dane faktury korygowanej</h2>
						<xsl:apply-templates select="$fa/tns:PrzyczynaKorekty | $fa/tns:TypKorekty | $fa/tns:OkresFaKorygowanej | $fa/tns:NrFaKorygowany" mode="pole"/>
						<xsl:if test="$fa/tns:DaneFaKorygowanej">
							<table class="bordered">
								<tr><th>Data wystawienia faktury korygowanej</th><th>Numer faktury korygowanej</th><th>Numer KSeF faktury korygowanej</th></tr>
								<xsl:for-each select="$fa/tns:DaneFaKorygowanej">
									<tr>
										<td class="srodek"><xsl:value-of select="tns:DataWystFaKorygowanej"/></td>
										<td class="lewa"><xsl:value-of select="tns:NrFaKorygowanej"/></td>
										<td class="lewa">
											<xsl:value-of select="tns:NrKSeFFaKorygowanej"/>
											<xsl:if test="tns:NrKSeFN = '1'">faktura wystawiona poza KSeF</xsl:if>
										</td>
									</tr>
								</xsl:for-each>
							</table>
						</xsl:if>
					</xsl:if>

					<xsl:apply-templates select="tns:Stopka"/>
					<xsl:call-template name="kod-qr"/>

					<div class="print-footer">Faktura ustrukturyzowana wygenerowana <xsl:value-of select="substring(tns:Naglowek/tns:DataWytworzeniaFa, 1, 10)"/>
						<xsl:text> </xsl:text><xsl:value-of select="substring(tns:Naglowek/tns:DataWytworzeniaFa, 12, 8)"/>
						<xsl:if test="tns:Naglowek/tns:SystemInfo">, wygenerowano z systemu: <xsl:value-of select="tns:Naglowek/tns:SystemInfo"/></xsl:if>
					</div>
				</div>
			</body>
		</html>
	</xsl:template>

	<!-- Logo z opcji wizualizacji: data URI albo ścieżka, z położeniem i marginesami -->
	<xsl:template name="logo">
		<xsl:variable name="lo" select="$opcje/talberix:LogoImageOptions"/>
		<xsl:if test="$opcje/talberix:Logo != ''">
			<img class="logo" alt="logo" src="{$opcje/talberix:Logo}">
				<xsl:attribute name="style">
					<xsl:choose>
						<xsl:when test="starts-with($lo/talberix:Position, 'Left')">float: left; margin-right: 20px;</xsl:when>
						<xsl:otherwise>float: right; margin-left: 20px;</xsl:otherwise>
					</xsl:choose>
					<xsl:if test="$lo/talberix:MarginTop">margin-top: <xsl:value-of select="$lo/talberix:MarginTop"/>px;</xsl:if>
					<xsl:if test="$lo/talberix:MarginLeft">margin-left: <xsl:value-of select="$lo/talberix:MarginLeft"/>px;</xsl:if>
					<xsl:if test="$lo/talberix:MarginBottom">margin-bottom: <xsl:value-of select="$lo/talberix:MarginBottom"/>px;</xsl:if>
					<xsl:if test="$lo/talberix:MaxHeight">max-height: <xsl:value-of select="$lo/talberix:MaxHeight"/>px;</xsl:if>
					<xsl:if test="$lo/talberix:MaxWidth">max-width: <xsl:value-of select="$lo/talberix:MaxWidth"/>px;</xsl:if>
				</xsl:attribute>
			</img>
		</xsl:if>
	</xsl:template>

	<!-- Kody QR i linki weryfikacyjne z danych KSeF -->
	<xsl:template name="kod-qr">
		<xsl:if test="$ksef/talberix:QRCode != '' or $ksef/talberix:CertificateQRCode != ''">
			<h2>Sprawdź fakturę w KSeF</h2>
			<div class="qr-code-section">
				<xsl:if test="$ksef/talberix:CertificateQRCode != ''">
					<div class="qr-code-wrapper">
						<img class="qr-code" alt="QR CERTYFIKAT" src="data:image/png;base64, {$ksef/talberix:CertificateQRCode}"/>
					</div>
				</xsl:if>
				<xsl:if test="$ksef/talberix:QRCode != ''">
					<div class="qr-code-wrapper">
						<img class="qr-code" alt="QR KSeF" src="data:image/png;base64, {$ksef/talberix:QRCode}"/>
						<xsl:if test="$ksef/talberix:KSeFReferenceNumber != ''">
							<div class="b"><b><xsl:value-of select="$ksef/talberix:KSeFReferenceNumber"/></b></div>
						</xsl:if>
					</div>
				</xsl:if>
				<xsl:if test="$ksef/talberix:VerifyLink != ''">
					<div class="data-line"><span class="data-header">Nie możesz zeskanować kodu? Kliknij w poniższy link, żeby zweryfikować fakturę w KSeF</span></div>
					<div class="data-line"><a href="{$ksef/talberix:VerifyLink}"><xsl:value-of select="$ksef/talberix:VerifyLink"/></a></div>
				</xsl:if>
				<xsl:if test="$ksef/talberix:CertificateLink != ''">
					<div class="data-line"><span class="data-header">Weryfikacja certyfikatu wystawcy: </span><a href="{$ksef/talberix:CertificateLink}"><xsl:value-of select="$ksef/talberix:CertificateLink"/></a></div>
				</xsl:if>
			</div>
		</xsl:if>
	</xsl:template>

	<!-- Dane podmiotu (Podmiot1, Podmiot2, Podmiot3): kontekstem jest element podmiotu -->
	<xsl:template name="podmiot">
		<xsl:apply-templates select="tns:DaneIdentyfikacyjne/tns:Nazwa" mode="pole"/>
		<xsl:apply-templates select="tns:PrefiksPodatnika | tns:DaneIdentyfikacyjne/*[not(self::tns:Nazwa)] | tns:NrEORI | tns:NrKlienta | tns:IDNabywcy | tns:Rola | tns:RolaInna | tns:OpisRoli | tns:Udzial | tns:StatusInfoPodatnika | tns:JST | tns:GV" mode="pole"/>
		<xsl:for-each select="tns:Adres">
			<h3>Adres</h3>
			<xsl:call-template name="adres"/>
		</xsl:for-each>
		<xsl:for-each select="tns:AdresKoresp">
			<h3>Adres korespondencyjny</h3>
			<xsl:call-template name="adres"/>
		</xsl:for-each>
		<xsl:if test="tns:DaneKontaktowe">
			<h3>Dane kontaktowe</h3>
			<xsl:apply-templates select="tns:DaneKontaktowe/tns:Email | tns:DaneKontaktowe/tns:Telefon" mode="pole"/>
		</xsl:if>
	</xsl:template>

	<xsl:template name="adres">
		<xsl:apply-templates select="tns:KodKraju" mode="pole"/>
		<div class="data-line"><span class="data-header">Adres: </span><span class="data-value"><xsl:value-of select="tns:AdresL1"/><xsl:if test="tns:AdresL2">, <xsl:value-of select="tns:AdresL2"/></xsl:if></span></div>
		<xsl:apply-templates select="tns:GLN" mode="pole"/>
	</xsl:template>

	<!-- Pozycje faktury -->
	<xsl:template name="wiersze">
		<xsl:param name="wiersze"/>
		<table class="wiersze-faktury bordered">
			<tr>
				<th>Lp.</th>
				<th>Nazwa towaru lub usługi</th>
				<xsl:if test="$wiersze/tns:Indeks"><th>Indeks</th></xsl:if>
				<th>Miara</th>
				<th>Ilość</th>
				<xsl:if test="$wiersze/tns:P_9A"><th>Cena jedn. netto</th></xsl:if>
				<xsl:if test="$wiersze/tns:P_9B"><th>Cena jedn. brutto</th></xsl:if>
				<xsl:if test="$wiersze/tns:P_11"><th>Wartość sprzedaży netto</th></xsl:if>
				<xsl:if test="$wiersze/tns:P_11A"><th>Wartość sprzedaży brutto</th></xsl:if>
				<th>Stawka podatku</th>
			</tr>
			<xsl:for-each select="$wiersze">
				<tr>
					<td class="srodek"><xsl:value-of select="tns:NrWierszaFa"/></td>
					<td class="lewa"><xsl:value-of select="tns:P_7"/></td>
					<xsl:if test="$wiersze/tns:Indeks"><td class="lewa"><xsl:value-of select="tns:Indeks"/></td></xsl:if>
					<td class="srodek"><xsl:value-of select="tns:P_8A"/></td>
					<td class="prawa"><xsl:apply-templates select="tns:P_8B" mode="liczba"/></td>
					<xsl:if test="$wiersze/tns:P_9A"><td class="prawa"><xsl:apply-templates select="tns:P_9A" mode="cena"/></td></xsl:if>
					<xsl:if test="$wiersze/tns:P_9B"><td class="prawa"><xsl:apply-templates select="tns:P_9B" mode="cena"/></td></xsl:if>
					<xsl:if test="$wiersze/tns:P_11"><td class="prawa"><xsl:apply-templates select="tns:P_11" mode="kwota"/></td></xsl:if>
					<xsl:if test="$wiersze/tns:P_11A"><td class="prawa"><xsl:apply-templates select="tns:P_11A" mode="kwota"/></td></xsl:if>
					<td class="srodek"><xsl:apply-templates select="tns:P_12" mode="stawka"/></td>
				</tr>
			</xsl:for-each>
		</table>
	</xsl:template>

	<!-- Podsumowanie stawek VAT (P_13_x / P_14_x) -->
	<xsl:template name="podsumowanie-vat">
		<xsl:param name="fa"/>
		<xsl:if test="$fa/*[starts-with(local-name(), 'P_13_')]">
			<h2>Podsumowanie stawek podatku</h2>
			<table class="bordered">
				<tr><th>Stawka podatku</th><th>Kwota netto</th><th>Kwota podatku</th><xsl:if test="$fa/tns:P_14_1W | $fa/tns:P_14_2W | $fa/tns:P_14_3W | $fa/tns:P_14_4W"><th>Kwota podatku w PLN</th></xsl:if></tr>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'23% lub 22%'"/><xsl:with-param name="netto" select="$fa/tns:P_13_1"/><xsl:with-param name="vat" select="$fa/tns:P_14_1"/><xsl:with-param name="vatW" select="$fa/tns:P_14_1W"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'8% lub 7%'"/><xsl:with-param name="netto" select="$fa/tns:P_13_2"/><xsl:with-param name="vat" select="$fa/tns:P_14_2"/><xsl:with-param name="vatW" select="$fa/tns:P_14_2W"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'5%'"/><xsl:with-param name="netto" select="$fa/tns:P_13_3"/><xsl:with-param name="vat" select="$fa/tns:P_14_3"/><xsl:with-param name="vatW" select="$fa/tns:P_14_3W"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'4% lub 3% (ryczałt dla taksówek osobowych)'"/><xsl:with-param name="netto" select="$fa/tns:P_13_4"/><xsl:with-param name="vat" select="$fa/tns:P_14_4"/><xsl:with-param name="vatW" select="$fa/tns:P_14_4W"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'procedura szczególna OSS'"/><xsl:with-param name="netto" select="$fa/tns:P_13_5"/><xsl:with-param name="vat" select="$fa/tns:P_14_5"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'0% (z wyłączeniem WDT i eksportu)'"/><xsl:with-param name="netto" select="$fa/tns:P_13_6_1"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'0% - wewnątrzwspólnotowa dostawa towarów'"/><xsl:with-param name="netto" select="$fa/tns:P_13_6_2"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'0% - eksport towarów'"/><xsl:with-param name="netto" select="$fa/tns:P_13_6_3"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'zwolnione od podatku'"/><xsl:with-param name="netto" select="$fa/tns:P_13_7"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'np. - dostawa towarów i świadczenie usług poza terytorium kraju'"/><xsl:with-param name="netto" select="$fa/tns:P_13_8"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'np. - usługi z art. 100 ust. 1 pkt 4 ustawy'"/><xsl:with-param name="netto" select="$fa/tns:P_13_9"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'odwrotne obciążenie'"/><xsl:with-param name="netto" select="$fa/tns:P_13_10"/></xsl:call-template>
				<xsl:call-template name="stawka-vat"><xsl:with-param name="etykieta" select="'procedura marży'"/><xsl:with-param name="netto" select="$fa/tns:P_13_11"/></xsl:call-template>
			</table>
		</xsl:if>
	</xsl:template>

	<xsl:template name="stawka-vat">
		<xsl:param name="etykieta"/>
		<xsl:param name="netto"/>
		<xsl:param name="vat" select="/.."/>
		<xsl:param name="vatW" select="/.."/>
		<xsl:if test="$netto">
			<tr>
				<td class="lewa"><xsl:value-of select="$etykieta"/></td>
				<td class="prawa"><xsl:apply-templates select="$netto" mode="kwota"/></td>
				<td class="prawa"><xsl:apply-templates select="$vat" mode="kwota"/></td>
				<xsl:if test="$netto/../tns:P_14_1W | $netto/../tns:P_14_2W | $netto/../tns:P_14_3W | $netto/../tns:P_14_4W"><td class="prawa"><xsl:apply-templates select="$vatW" mode="kwota"/></td></xsl:if>
			</tr>
		</xsl:if>
	</xsl:template>

	<!-- Adnotacje -->
	<xsl:template match="tns:Adnotacje">
		<h2>Adnotacje</h2>
		<xsl:if test="tns:P_16 = '1'"><div class="data-line">Metoda kasowa</div></xsl:if>
		<xsl:if test="tns:P_17 = '1'"><div class="data-line">Samofakturowanie</div></xsl:if>
		<xsl:if test="tns:P_18 = '1'"><div class="data-line">Odwrotne obciążenie</div></xsl:if>
		<xsl:if test="tns:P_18A = '1'"><div class="data-line">Mechanizm podzielonej płatności</div></xsl:if>
		<xsl:for-each select="tns:Zwolnienie[tns:P_19 = '1']">
			<div class="data-line"><span class="data-header">Zwolnienie z podatku: </span><span class="data-value">
				<xsl:if test="tns:P_19A">przepis ustawy albo aktu wydanego na jej podstawie: <xsl:value-of select="tns:P_19A"/></xsl:if>
				<xsl:if test="tns:P_19B">przepis dyrektywy 2006/112/WE: <xsl:value-of select="tns:P_19B"/></xsl:if>
				<xsl:if test="tns:P_19C">inna podstawa prawna: <xsl:value-of select="tns:P_19C"/></xsl:if>
			</span></div>
		</xsl:for-each>
		<xsl:for-each select="tns:NoweSrodkiTransportu[tns:P_22 = '1']">
			<div class="data-line">Wewnątrzwspólnotowa dostawa nowych środków transportu<xsl:if test="tns:P_42_5 = '1'"> (obowiązek z art. 42 ust. 5 ustawy)</xsl:if></div>
			<xsl:for-each select="tns:NowySrodekTransportu">
				<div class="data-line"><span class="data-header">Nowy środek transportu: </span><span class="data-value">
					<xsl:for-each select="*"><xsl:if test="position() &gt; 1">; </xsl:if><xsl:apply-templates select="." mode="etykieta"/>: <xsl:value-of select="."/></xsl:for-each>
				</span></div>
			</xsl:for-each>
		</xsl:for-each>
		<xsl:if test="tns:P_23 = '1'"><div class="data-line">Procedura uproszczona - wewnątrzwspólnotowa transakcja trójstronna</div></xsl:if>
		<xsl:for-each select="tns:PMarzy[tns:P_PMarzy = '1']">
			<div class="data-line"><span class="data-header">Procedura marży: </span><span class="data-value">
				<xsl:if test="tns:P_PMarzy_2 = '1'">biura podróży</xsl:if>
				<xsl:if test="tns:P_PMarzy_3_1 = '1'">towary używane</xsl:if>
				<xsl:if test="tns:P_PMarzy_3_2 = '1'">dzieła sztuki</xsl:if>
				<xsl:if test="tns:P_PMarzy_3_3 = '1'">przedmioty kolekcjonerskie i antyki</xsl:if>
			</span></div>
		</xsl:for-each>
		<xsl:if test="not(tns:P_16 = '1' or tns:P_17 = '1' or tns:P_18 = '1' or tns:P_18A = '1' or tns:Zwolnienie/tns:P_19 = '1' or tns:NoweSrodkiTransportu/tns:P_22 = '1' or tns:P_23 = '1' or tns:PMarzy/tns:P_PMarzy = '1')">
			<div class="data-line">Brak adnotacji</div>
		</xsl:if>
	</xsl:template>

	<!-- Płatność -->
	<xsl:template match="tns:Platnosc">
		<h2>Płatność</h2>
		<xsl:if test="tns:Zaplacono = '1'"><div class="data-line"><span class="data-header">Informacja o płatności: </span><span class="data-value">Zapłacono</span></div></xsl:if>
		<xsl:apply-templates select="tns:DataZaplaty | tns:FormaPlatnosci | tns:OpisPlatnosci" mode="pole"/>
		<xsl:if test="tns:TerminPlatnosci">
			<div class="data-line"><span class="data-header">Termin płatności: </span><span class="data-value">
				<xsl:for-each select="tns:TerminPlatnosci">
					<xsl:if test="position() &gt; 1">; </xsl:if>
					<xsl:value-of select="tns:Termin"/>
					<xsl:for-each select="tns:TerminOpis">
						<xsl:if test="../tns:Termin"> (</xsl:if>
						<xsl:value-of select="tns:Ilosc"/><xsl:text> </xsl:text><xsl:value-of select="tns:Jednostka"/><xsl:text> </xsl:text><xsl:value-of select="tns:ZdarzeniePoczatkowe"/>
						<xsl:if test="../tns:Termin">)</xsl:if>
					</xsl:for-each>
				</xsl:for-each>
			</span></div>
		</xsl:if>
		<xsl:if test="tns:RachunekBankowy">
			<h3>Rachunek bankowy</h3>
			<table class="bordered">
				<tr><th>Numer rachunku</th><th>Kod SWIFT</th><th>Nazwa banku</th><th>Opis rachunku</th></tr>
				<xsl:for-each select="tns:RachunekBankowy">
					<tr>
						<td class="lewa"><xsl:value-of select="tns:NrRB"/></td>
						<td class="lewa"><xsl:value-of select="tns:SWIFT"/></td>
						<td class="lewa"><xsl:value-of select="tns:NazwaBanku"/></td>
						<td class="lewa"><xsl:value-of select="tns:OpisRachunku"/></td>
					</tr>
				</xsl:for-each>
			</table>
		</xsl:if>
	</xsl:template>

	<!-- Stopka faktury -->
	<xsl:template match="tns:Stopka">
		<xsl:if test="tns:Informacje">
			<h2>Pozostałe informacje na fakturze</h2>
			<xsl:for-each select="tns:Informacje">
				<div class="data-line"><xsl:value-of select="tns:StopkaFaktury"/></div>
			</xsl:for-each>
		</xsl:if>
		<xsl:if test="tns:Rejestry">
			<h2>Numery podmiotu lub grupy podmiotów w innych rejestrach i bazach danych</h2>
			<table class="rejestry bordered">
				<tr><th>Pełna nazwa</th><th>Numer Krajowego Rejestru Sądowego</th><th>REGON</th><th>Numer w Bazie Danych o Odpadach</th></tr>
				<xsl:for-each select="tns:Rejestry">
					<tr>
						<td class="lewa"><xsl:value-of select="tns:PelnaNazwa"/></td>
						<td class="lewa"><xsl:value-of select="tns:KRS"/></td>
						<td class="lewa"><xsl:value-of select="tns:REGON"/></td>
						<td class="lewa"><xsl:value-of select="tns:BDO"/></td>
					</tr>
				</xsl:for-each>
			</table>
		</xsl:if>
	</xsl:template>

	<!-- Pole "etykieta: wartość" -->
	<xsl:template match="*" mode="pole">
		<div class="data-line"><span class="data-header"><xsl:apply-templates select="." mode="etykieta"/>: </span><span class="data-value"><xsl:apply-templates select="." mode="wartosc"/></span></div>
	</xsl:template>
	<xsl:template match="tns:JST[. != '1'] | tns:GV[. != '1'] | tns:RolaInna[. != '1']" mode="pole"/>

	<xsl:template match="*" mode="wartosc"><xsl:value-of select="."/></xsl:template>
	<xsl:template match="tns:OkresFa" mode="wartosc">od <xsl:value-of select="tns:P_6_Od"/> do <xsl:value-of select="tns:P_6_Do"/></xsl:template>
	<xsl:template match="tns:RodzajFaktury" mode="wartosc"><xsl:value-of select="."/> - <xsl:apply-templates select="." mode="nazwa"/></xsl:template>
	<xsl:template match="tns:JST | tns:GV | tns:RolaInna | talberix:Offline" mode="wartosc">tak</xsl:template>
	<xsl:template match="tns:Udzial" mode="wartosc"><xsl:value-of select="."/>%</xsl:template>
	<xsl:template match="tns:BrakID" mode="wartosc">podmiot nie posiada identyfikatora podatkowego lub identyfikator nie występuje na fakturze</xsl:template>
	<xsl:template match="tns:Rola" mode="wartosc">
		<xsl:choose>
			<xsl:when test=". = '1'">Faktor</xsl:when>
			<xsl:when test=". = '2'">Odbiorca</xsl:when>
			<xsl:when test=". = '3'">Podmiot pierwotny</xsl:when>
			<xsl:when test=". = '4'">Dodatkowy nabywca</xsl:when>
			<xsl:when test=". = '5'">Wystawca faktury</xsl:when>
			<xsl:when test=". = '6'">Dokonujący płatności</xsl:when>
			<xsl:when test=". = '7'">Jednostka samorządu terytorialnego - wystawca</xsl:when>
			<xsl:when test=". = '8'">Jednostka samorządu terytorialnego - odbiorca</xsl:when>
			<xsl:when test=". = '9'">Członek grupy VAT - wystawca</xsl:when>
			<xsl:when test=". = '10'">Członek grupy VAT - odbiorca</xsl:when>
			<xsl:when test=". = '11'">Pracownik</xsl:when>
			<xsl:otherwise><xsl:value-of select="."/></xsl:otherwise>
		</xsl:choose>
	</xsl:template>
	<xsl:template match="tns:StatusInfoPodatnika" mode="wartosc">
		<xsl:choose>
			<xsl:when test=". = '1'">stan likwidacji</xsl:when>
			<xsl:when test=". = '2'">postępowanie restrukturyzacyjne</xsl:when>
			<xsl:when test=". = '3'">stan upadłości</xsl:when>
			<xsl:when test=". = '4'">przedsiębiorstwo w spadku</xsl:when>
			<xsl:otherwise><xsl:value-of select="."/></xsl:otherwise>
		</xsl:choose>
	</xsl:template>
	<xsl:template match="tns:FormaPlatnosci" mode="wartosc">
		<xsl:choose>
			<xsl:when test=". = '1'">gotówka</xsl:when>
			<xsl:when test=". = '2'">karta</xsl:when>
			<xsl:when test=". = '3'">bon</xsl:when>
			<xsl:when test=". = '4'">czek</xsl:when>
			<xsl:when test=". = '5'">kredyt</xsl:when>
			<xsl:when test=". = '6'">przelew</xsl:when>
			<xsl:when test=". = '7'">mobilna</xsl:when>
			<xsl:otherwise><xsl:value-of select="."/></xsl:otherwise>
		</xsl:choose>
	</xsl:template>
	<xsl:template match="tns:TypKorekty" mode="wartosc">
		<xsl:choose>
			<xsl:when test=". = '1'">korekta skutkująca w dacie ujęcia faktury pierwotnej</xsl:when>
			<xsl:when test=". = '2'">korekta skutkująca w dacie wystawienia faktury korygującej</xsl:when>
			<xsl:when test=". = '3'">korekta skutkująca w dacie innej</xsl:when>
			<xsl:otherwise><xsl:value-of select="."/></xsl:otherwise>
		</xsl:choose>
	</xsl:template>

	<xsl:template match="tns:RodzajFaktury" mode="nazwa">
		<xsl:choose>
			<xsl:when test=". = 'VAT'">Faktura VAT</xsl:when>
			<xsl:when test=". = 'KOR'">Faktura korygująca</xsl:when>
			<xsl:when test=". = 'ZAL'">Faktura zaliczkowa</xsl:when>
			<xsl:when test=". = 'ROZ'">Faktura rozliczeniowa</xsl:when>
			<xsl:when test=". = 'UPR'">Faktura uproszczona</xsl:when>
			<xsl:when test=". = 'KOR_ZAL'">Faktura korygująca fakturę zaliczkową</xsl:when>
			<xsl:when test=". = 'KOR_ROZ'">Faktura korygująca fakturę rozliczeniową</xsl:when>
			<xsl:otherwise>Faktura</xsl:otherwise>
		</xsl:choose>
	</xsl:template>

	<!-- Etykiety pól -->
	<xsl:template match="*" mode="etykieta"><xsl:value-of select="local-name()"/></xsl:template>
	<xsl:template match="tns:P_2" mode="etykieta">Numer faktury</xsl:template>
	<xsl:template match="tns:RodzajFaktury" mode="etykieta">Rodzaj faktury</xsl:template>
	<xsl:template match="tns:P_1" mode="etykieta">Data wystawienia</xsl:template>
	<xsl:template match="tns:P_1M" mode="etykieta">Miejsce wystawienia</xsl:template>
	<xsl:template match="tns:P_6" mode="etykieta">Data dokonania lub zakończenia dostawy towarów lub wykonania usługi</xsl:template>
	<xsl:template match="tns:OkresFa" mode="etykieta">Okres, którego dotyczy faktura</xsl:template>
	<xsl:template match="tns:KodWaluty" mode="etykieta">Kod waluty</xsl:template>
	<xsl:template match="talberix:KSeFAquisitionDate" mode="etykieta">Data przyjęcia w KSeF</xsl:template>
	<xsl:template match="talberix:Offline" mode="etykieta">Faktura wystawiona w trybie offline</xsl:template>
	<xsl:template match="tns:Nazwa" mode="etykieta">Nazwa</xsl:template>
	<xsl:template match="tns:NIP" mode="etykieta">NIP</xsl:template>
	<xsl:template match="tns:PrefiksPodatnika" mode="etykieta">Prefiks VAT</xsl:template>
	<xsl:template match="tns:KodUE" mode="etykieta">Kod (prefiks) nabywcy VAT UE</xsl:template>
	<xsl:template match="tns:NrVatUE" mode="etykieta">Numer VAT UE</xsl:template>
	<xsl:template match="tns:KodKraju" mode="etykieta">Kod kraju</xsl:template>
	<xsl:template match="tns:NrID" mode="etykieta">Identyfikator podatkowy inny</xsl:template>
	<xsl:template match="tns:IDWew" mode="etykieta">Identyfikator wewnętrzny z NIP</xsl:template>
	<xsl:template match="tns:BrakID" mode="etykieta">Brak identyfikatora</xsl:template>
	<xsl:template match="tns:NrEORI" mode="etykieta">Numer EORI</xsl:template>
	<xsl:template match="tns:NrKlienta" mode="etykieta">Numer klienta</xsl:template>
	<xsl:template match="tns:IDNabywcy" mode="etykieta">Identyfikator nabywcy</xsl:template>
	<xsl:template match="tns:Rola" mode="etykieta">Rola</xsl:template>
	<xsl:template match="tns:RolaInna" mode="etykieta">Inny podmiot</xsl:template>
	<xsl:template match="tns:OpisRoli" mode="etykieta">Opis roli</xsl:template>
	<xsl:template match="tns:Udzial" mode="etykieta">Udział</xsl:template>
	<xsl:template match="tns:StatusInfoPodatnika" mode="etykieta">Status podatnika</xsl:template>
	<xsl:template match="tns:JST" mode="etykieta">Jednostka podrzędna JST</xsl:template>
	<xsl:template match="tns:GV" mode="etykieta">Członek grupy VAT</xsl:template>
	<xsl:template match="tns:GLN" mode="etykieta">GLN</xsl:template>
	<xsl:template match="tns:Email" mode="etykieta">Adres e-mail</xsl:template>
	<xsl:template match="tns:Telefon" mode="etykieta">Numer telefonu</xsl:template>
	<xsl:template match="tns:DataZaplaty" mode="etykieta">Data zapłaty</xsl:template>
	<xsl:template match="tns:FormaPlatnosci" mode="etykieta">Forma płatności</xsl:template>
	<xsl:template match="tns:OpisPlatnosci" mode="etykieta">Inna forma płatności</xsl:template>
	<xsl:template match="tns:PrzyczynaKorekty" mode="etykieta">Przyczyna korekty</xsl:template>
	<xsl:template match="tns:TypKorekty" mode="etykieta">Typ korekty</xsl:template>
	<xsl:template match="tns:OkresFaKorygowanej" mode="etykieta">Okres, którego dotyczy rabat lub obniżka</xsl:template>
	<xsl:template match="tns:NrFaKorygowany" mode="etykieta">Poprawny numer faktury korygowanej</xsl:template>
	<xsl:template match="tns:P_22A" mode="etykieta">Data dopuszczenia do użytku</xsl:template>
	<xsl:template match="tns:P_NrWierszaNST" mode="etykieta">Nr wiersza faktury</xsl:template>
	<xsl:template match="tns:P_22BMK" mode="etykieta">Marka</xsl:template>
	<xsl:template match="tns:P_22BMD" mode="etykieta">Model</xsl:template>
	<xsl:template match="tns:P_22BK" mode="etykieta">Kolor</xsl:template>
	<xsl:template match="tns:P_22BNR" mode="etykieta">Numer rejestracyjny</xsl:template>
	<xsl:template match="tns:P_22BRP" mode="etykieta">Rok produkcji</xsl:template>
	<xsl:template match="tns:P_22B" mode="etykieta">Przebieg</xsl:template>
	<xsl:template match="tns:P_22B1" mode="etykieta">VIN</xsl:template>
	<xsl:template match="tns:P_22B2" mode="etykieta">Numer nadwozia</xsl:template>
	<xsl:template match="tns:P_22B3" mode="etykieta">Numer podwozia</xsl:template>
	<xsl:template match="tns:P_22B4" mode="etykieta">Numer ramy</xsl:template>
	<xsl:template match="tns:P_22BT" mode="etykieta">Typ</xsl:template>
	<xsl:template match="tns:P_22C" mode="etykieta">Liczba godzin roboczych</xsl:template>
	<xsl:template match="tns:P_22C1" mode="etykieta">Numer kadłuba</xsl:template>
	<xsl:template match="tns:P_22D" mode="etykieta">Liczba godzin lotu</xsl:template>
	<xsl:template match="tns:P_22D1" mode="etykieta">Numer fabryczny</xsl:template>

	<!-- Liczby i stawki -->
	<xsl:template match="*" mode="kwota"><xsl:value-of select="format-number(., '# ##0.00', 'pl')"/></xsl:template>
	<xsl:template match="*" mode="cena"><xsl:value-of select="format-number(., '# ##0.00######', 'pl')"/></xsl:template>
	<xsl:template match="*" mode="liczba"><xsl:value-of select="format-number(., '# ##0.######', 'pl')"/></xsl:template>
	<xsl:template match="*" mode="stawka">
		<xsl:choose>
			<xsl:when test="string(number(.)) != 'NaN'"><xsl:value-of select="."/>%</xsl:when>
			<xsl:when test=". = '0 KR'">0% (kraj)</xsl:when>
			<xsl:when test=". = '0 WDT'">0% (WDT)</xsl:when>
			<xsl:when test=". = '0 EX'">0% (eksport)</xsl:when>
			<xsl:when test=". = 'oo'">oo (odwrotne obciążenie)</xsl:when>
			<xsl:otherwise><xsl:value-of select="."/></xsl:otherwise>
		</xsl:choose>
	</xsl:template>
</xsl:stylesheet>
